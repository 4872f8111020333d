using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Common.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.KartaZajisteni.Data.Common;
using System.Runtime.Serialization;
using cz.belletix.db;
using System.Linq.Expressions;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Instance objektu <see cref="Movitost"/> obsahují informace o movitém zajištění v aplikaci Karta zajištění, které náleží nějaké listině
    /// </summary>
    [Serializable()]
    [MapTable("MOVITOST", "ID_ZAJISTENI")]
    [MapTableLoadList("MOVITOST_VW", "ID_ZAJISTENI")]
    public class Movitost : Zajisteni, ISerializable
    {
        #region Properties
        /// <summary>
        /// The mandatory flag sits on the wrapper that the mapped column uses. It is separate from
        /// the public bool property.
        /// </summary>
        [MandatoryProperty()]
        #region MapColumn IsActive
        /// <summary>
        /// Interní wrapper na <see cref="Zajisteni.IsActive">stejnojmenné property</see>, která je typu <see cref="Nullable"/>.<see cref="bool"/>, protože v databázi může mít způsob evidence hodnotu <see cref="TypLikvidity.NeevidovatDoLikvidity">NeevidovatDoLikvidity</see> 
        /// </summary>
        [MapColumn("ISACTIVE")]
        protected new int IsActiveWrap
        { get { return base.IsActiveWrap; } set { base.IsActiveWrap = value; } }

        /// <summary>
        /// <para>Možné hodnoty jsou <c>true</c> nebo <c>false</c>. Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud způsob evidence v databázi je <see cref="TypLikvidity.NeevidovatDoLikvidity"/></para>
        /// </summary>
        public new bool IsActive
        {
            // base.IsActive is nullable, and this hides it as a plain bool, so callers of Movitost
            // never see the null state.
            get { return base.IsActive; }
            set { base.IsActive = value; }
        }
        #endregion

        #region MapColumn LastModified
        /// <summary>
        /// <para>Datum poslední modifikace objektu <see cref="Movitost"/>.</para>
        /// </summary>
        [MapColumn("LASTMODIFIED")]
        public new DateTime LastModified { get { return base.LastModified; } protected set { base.LastModified = value; } }
        #endregion

        #region MapColumn CejchovniPrukaz
        private int? cejchovniPrukaz;
        /// <summary>
        /// Interní wrapper na <see cref="CejchovniPrukaz"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je cejchovní průkaz k dispozici či nikoliv
        /// </summary>
        [MapColumn("CEJCHOVNI_PRUKAZ")]
        protected int? CejchovniPrukazWrap
        {
            // The wrapper is the mapped column. Database loads write the field through it directly
            // and bypass change tracking, so a load does not mark the object changed.
            get
            {
                return this.cejchovniPrukaz;
            }
            set
            {
                this.cejchovniPrukaz = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) Cejchofní průkaz k dispozici
        /// </summary>
        public bool? CejchovniPrukaz
        {
            // The column is stored as a nullable int and exposed as bool?. null stays null, so
            // "unknown" is distinct from false.
            get { return cejchovniPrukaz.NullableIntToNullableBool(); }
            // The changed flag is computed before the stored value is overwritten, by comparing
            // against the bool view of the old int. Null versus a value counts as a change, and so
            // does true versus false.
            set { mIsChanged |= (value != this.cejchovniPrukaz.NullableIntToNullableBool()); this.cejchovniPrukaz = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn CejchovniPrukazKZasobam
        private int? cejchovniPrukazKZasobam;
        /// <summary>
        /// Interní wrapper na <see cref="CejchovniPrukazKZasobam"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je cejchovní průkaz k dispozici k zásobám či nikoliv
        /// </summary>
        [MapColumn("CP_K_ZASOBAM")]
        protected int? CejchovniPrukazKZasobamWrap
        {
            get
            {
                return this.cejchovniPrukazKZasobam;
            }
            set
            {
                this.cejchovniPrukazKZasobam = value;
            }
        }

        /// <summary>
        /// <para>Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) Cejchofní průkaz k dispozici k zásobám</para>
        /// </summary>
        public bool? CejchovniPrukazKZasobam
        {
            get { return cejchovniPrukazKZasobam.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.cejchovniPrukazKZasobam.NullableIntToNullableBool()); this.cejchovniPrukazKZasobam = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn InventarniCislo
        private string inventarniCislo;
        /// <summary>
        /// <para>Inventární číslo movitosti</para>
        /// </summary>
        [MapColumn("INVENTARNI_CISLO")]
        public string InventarniCislo
        {
            get { return inventarniCislo; }
            // PorovnejStringy compares the new value with the old one, and any nonzero result
            // marks the object changed. The flag is only ever ORed in, so setting a value back to
            // the original does not clear it.
            set { mIsChanged |= value.PorovnejStringy(inventarniCislo) != 0; inventarniCislo = value; }
        }
        #endregion

        #region MapColumn KategorieId
        private int? kategorieId;
        /// <summary>
        /// ID číselníkové hodnota <see cref="Ciselnik_KategorieMovitosti"/> v aplikaci Karta zajištění
        /// </summary>
        [MandatoryProperty()]
        [MapColumn("KATEGORIE")]
        public int? KategorieId
        {
            get { return kategorieId; }
            // Nullable int comparison treats null and a value as different, so clearing or setting
            // an id marks the object as changed.
            set { mIsChanged |= value != kategorieId; kategorieId = value; }
        }

        /// <summary>
        /// This is filled only by NactiZavisleObjekty. Changing KategorieId does not refresh it.
        /// </summary>
        private Ciselniky.Ciselnik_KategorieMovitosti kategorie;
        /// <summary>
        /// <para>Kategorie <see cref="Ciselnik_KategorieMovitosti">číselníku</see> kategorií věcí movitých</para>
        /// <para><example>Nejvyšší kategorie je <c>Zásoby </c> a například podkategorií <c>Nákupní zboží</c>. </example></para>
        /// </summary>
        public Ciselniky.Ciselnik_KategorieMovitosti Kategorie { get { return kategorie; } }
        #endregion

        #region MapColumn KontaktniOsoba
        private string kontaktniOsoba;
        /// <summary>
        /// <para>Kontaktní osoba</para>
        /// </summary>
        [MapColumn("KONTAKT_OSOBA")]
        public string KontaktniOsoba
        {
            get { return kontaktniOsoba; }
            set { mIsChanged |= value.PorovnejStringy(kontaktniOsoba) != 0; kontaktniOsoba = value; }
        }
        #endregion

        #region MapColumn LodniOsvedceni
        private int? lodniOsvedceni;
        /// <summary>
        /// Interní wrapper na <see cref="LodniOsvedceni"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda není požadováno lodní osvědčení či nikoliv
        /// </summary>
        [MapColumn("LODNI_OSVEDCENI")]
        protected int? LodniOsvedceniWrap
        {
            get
            {
                return this.lodniOsvedceni;
            }
            set
            {
                this.lodniOsvedceni = value;
            }
        }

        /// <summary>
        /// <para>Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) Lodní osvědčení požadováno </para>
        /// </summary>
        public bool? LodniOsvedceni
        {
            get { return lodniOsvedceni.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.lodniOsvedceni.NullableIntToNullableBool()); this.lodniOsvedceni = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn MezinarodniOsvedceniProRekreacniPlavidla
        private int? mezinarodniOsvedceniProRekreacniPlavidla;
        /// <summary>
        /// Interní wrapper na <see cref="MezinarOsvedcProRekrPlavidla"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je požadováno mezinárodní osvědčení pro rekreační plavidla či nikoliv
        /// </summary>
        [MapColumn("MEZ_OSV_PRO_REKR_PLAVIDLA")]
        protected int? MezinarodniOsvedceniProRekreacniPlavidlaWrap
        {
            get
            {
                return this.mezinarodniOsvedceniProRekreacniPlavidla;
            }
            set
            {
                this.mezinarodniOsvedceniProRekreacniPlavidla = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) Mezinárodní osvědčení pro rekreační plavidla požadováno 
        /// </summary>
        public bool? MezinarOsvedcProRekrPlavidla
        {
            get { return mezinarodniOsvedceniProRekreacniPlavidla.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.mezinarodniOsvedceniProRekreacniPlavidla.NullableIntToNullableBool()); this.mezinarodniOsvedceniProRekreacniPlavidla = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn OpravkyKMajetku_Ucet08x
        private int? opravkyKMajetku_Ucet08x;
        /// <summary>
        /// Interní wrapper na <see cref="OpravkyKMajetku_Ucet08x"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda existují opravky k majetku, účet 08x či nikoliv
        /// </summary>
        [MapColumn("OPRAVKA_K_MAJ_UCET_08X")]
        protected int? OpravkyKMajetku_Ucet08xWrap
        {
            get
            {
                return this.opravkyKMajetku_Ucet08x;
            }
            set
            {
                this.opravkyKMajetku_Ucet08x = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda existují (či nikoli) Opravky k majetku - účet 08x
        /// </summary>
        public bool? OpravkyKMajetku_Ucet08x
        {
            get { return opravkyKMajetku_Ucet08x.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.opravkyKMajetku_Ucet08x.NullableIntToNullableBool()); this.opravkyKMajetku_Ucet08x = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn Oznaceni
        private string oznaceni;
        /// <summary>
        /// Označení
        /// </summary>
        [MapColumn("OZNACENI")]
        public string Oznaceni
        {
            get { return oznaceni; }
            set { mIsChanged |= value.PorovnejStringy(oznaceni) != 0; oznaceni = value; }
        }
        #endregion

        #region MapColumn PodkategorieId
        private int? podkategorieId;
        /// <summary>
        /// ID číselníkové hodnota <see cref="Ciselnik_Podkategorie"/> v aplikaci Karta zajištění
        /// </summary>
        [MapColumn("PODKATEGORIE")]
        public int? PodkategorieId
        {
            get { return podkategorieId; }
            // As with KategorieId, changing the id does not refresh the podkategorie field until
            // dependent objects are loaded again.
            set { mIsChanged |= value != podkategorieId; podkategorieId = value; }
        }

        /// <summary>
        /// This stays null when PodkategorieId is null.
        /// </summary>
        private Ciselniky.Ciselnik_Podkategorie podkategorie;
        /// <summary>
        /// <para>Hodnota z číselníku kategorií <see cref="Ciselnik_Podkategorie"/></para>
        /// <para><example>Nejvyšší kategorie <c>Zásoby</c> má například podkategorií<c>Nákupní zboží</c>. </example></para>
        /// </summary>
        public Ciselniky.Ciselnik_Podkategorie Podkategorie { get { return podkategorie; } }
        #endregion

        #region MapColumn Pojisteni
        private int? pojisteniId;
        /// <summary>
        /// The mandatory flag is on the mapped wrapper, so a null column value fails the base
        /// validation check. Validate also checks pojisteniId explicitly.
        /// </summary>
        [MandatoryProperty()]
        /// <summary>
        /// Interní wrapper na <see cref="Pojisteni"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je movitost pojištěna či nikoliv
        /// </summary>
        [MapColumn("POJISTENI")]
        protected int? PojisteniWrap
        {
            get
            {
                return this.pojisteniId;
            }
            set
            {
                this.pojisteniId = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) movitost pojištěna
        /// </summary>
        public bool? Pojisteni { get => pojisteniId.NullableIntToNullableBool(); set { mIsChanged |= (value != this.pojisteniId.NullableIntToNullableBool()); this.pojisteniId = value.NullableBoolToNullableInt(); } }
        #endregion

        #region MapColumn ProhlaseniOShode
        private int? prohlaseniOShode;
        /// <summary>
        /// Interní wrapper na <see cref="ProhlaseniOShode"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda existuje prohlášení o shodě či nikoliv
        /// </summary>
        [MapColumn("PROHLASENI_O_SHODE")]
        protected int? ProhlaseniOShodeWrap
        {
            get
            {
                return this.prohlaseniOShode;
            }
            set
            {
                this.prohlaseniOShode = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda existuje (či nikoli) prohlášení o shodě
        /// </summary>
        public bool? ProhlaseniOShode
        {
            get { return prohlaseniOShode.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.prohlaseniOShode.NullableIntToNullableBool()); this.prohlaseniOShode = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn SchvaleniDrazniInspekce
        private int? schvaleniDrazniInspekce;
        /// <summary>
        /// Interní wrapper na <see cref="SchvaleniDrazniInspekce"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je nebo není schváleno drážní inspekcí
        /// </summary>
        [MapColumn("SCHVALENI_DRAZ_INSPEKCE")]
        protected int? SchvaleniDrazniInspekceWrap
        {
            get
            {
                return this.schvaleniDrazniInspekce;
            }
            set
            {
                this.schvaleniDrazniInspekce = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) schváleno Drážní inspekcí
        /// </summary>
        public bool? SchvaleniDrazniInspekce
        {
            get { return schvaleniDrazniInspekce.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.schvaleniDrazniInspekce.NullableIntToNullableBool()); this.schvaleniDrazniInspekce = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn SchvaleniTypuPlavidla
        private int? schvaleniTypuPlavidla;
        /// <summary>
        /// Interní wrapper na <see cref="SchvaleniTypuPlavidla"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je nebo není schválen typ plavidla
        /// </summary>
        [MapColumn("SCHVALENI_TYPU_PLAVIDLA")]
        protected int? SchvaleniTypuPlavidlaWrap
        {
            get
            {
                return this.schvaleniTypuPlavidla;
            }
            set
            {
                this.schvaleniTypuPlavidla = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) schválen typ plavidla
        /// </summary>
        public bool? SchvaleniTypuPlavidla
        {
            get { return schvaleniTypuPlavidla.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.schvaleniTypuPlavidla.NullableIntToNullableBool()); this.schvaleniTypuPlavidla = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn SchvaleniUraduProCivilniLetectvi
        private int? schvaleniUraduProCivilniLetectvi;
        /// <summary>
        /// Interní wrapper na <see cref="SchvaleniUraduProCivilniLetectvi"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je nebo není schváleno Úřadem pro civilní letectví
        /// </summary>
        [MapColumn("SCHVALENI_URADU_CIV_LET")]
        protected int? SchvaleniUraduProCivilniLetectviWrap
        {
            get
            {
                return this.schvaleniUraduProCivilniLetectvi;
            }
            set
            {
                this.schvaleniUraduProCivilniLetectvi = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) schváleno Úřadem pro civilní letectví
        /// </summary>
        public bool? SchvaleniUraduProCivilniLetectvi
        {
            get { return schvaleniUraduProCivilniLetectvi.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.schvaleniUraduProCivilniLetectvi.NullableIntToNullableBool()); this.schvaleniUraduProCivilniLetectvi = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn StudieVlivuNaZivotniProstredi
        private int? studieVlivuNaZivotniProstredi;
        /// <summary>
        /// Interní wrapper na <see cref="StudieVlivuNaZivotniProstredi"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je nebo není studie o vlivu na životní prostředí určena pro odbyt
        /// </summary>
        [MapColumn("STUDIE_VLIVU_NA_ZIV_PROST")]
        protected int? StudieVlivuNaZivotniProstrediWrap
        {
            get
            {
                return this.studieVlivuNaZivotniProstredi;
            }
            set
            {
                this.studieVlivuNaZivotniProstredi = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda existuje (či nikoli) i Studie o vlivu na životní prostředí je určena pro odbyt
        /// </summary>
        public bool? StudieVlivuNaZivotniProstredi
        {
            get { return studieVlivuNaZivotniProstredi.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.studieVlivuNaZivotniProstredi.NullableIntToNullableBool()); this.studieVlivuNaZivotniProstredi = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn TechnickaDokumentace
        private int? technickaDokumentace;
        /// <summary>
        /// Interní wrapper na <see cref="TechnickaDokumentace"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda existuje nebo neexistuje  technická dokumentace
        /// </summary>
        [MapColumn("TECH_DOKUMENTACE")]
        protected int? TechnickaDokumentaceWrap
        {
            get
            {
                return this.technickaDokumentace;
            }
            set
            {
                this.technickaDokumentace = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) i Technická dokumentace
        /// </summary>
        public bool? TechnickaDokumentace
        {
            get { return technickaDokumentace.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.technickaDokumentace.NullableIntToNullableBool()); this.technickaDokumentace = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn TechnickaDokumentaceKLodi
        private int? technickaDokumentaceKLodi;
        /// <summary>
        /// Interní wrapper na <see cref="TechnickaDokumentaceKLodi"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je nebo není technická dokumentace k lodi
        /// </summary>
        [MapColumn("TECH_DOKUMENTACE_LODI")]
        protected int? TechnickaDokumentaceKLodiWrap
        {
            get
            {
                return this.technickaDokumentaceKLodi;
            }
            set
            {
                this.technickaDokumentaceKLodi = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) i Technická dokumentace ke kodi
        /// </summary>
        public bool? TechnickaDokumentaceKLodi
        {
            get { return technickaDokumentaceKLodi.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.technickaDokumentaceKLodi.NullableIntToNullableBool()); this.technickaDokumentaceKLodi = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn TechnickyPrukaz
        private int? technickyPrukaz;
        /// <summary>
        /// Interní wrapper na <see cref="TechnickyPrukaz"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje zda je nebo není technický průkza požadovaný
        /// </summary>
        [MapColumn("TECH_PRUKAZ")]
        protected int? TechnickyPrukazWrap
        {
            get
            {
                return this.technickyPrukaz;
            }
            set
            {
                this.technickyPrukaz = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) i Technický průkaz je
        /// </summary>
        public bool? TechnickyPrukaz
        {
            get { return technickyPrukaz.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.technickyPrukaz.NullableIntToNullableBool()); this.technickyPrukaz = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn Telefon
        private string telefon;
        /// <summary>
        /// Telefon
        /// </summary>
        [MapColumn("TELEFON")]
        public string Telefon
        {
            get { return telefon; }
            set { mIsChanged |= value.PorovnejStringy(telefon) != 0; telefon = value; }
        }
        #endregion

        #region MapColumn Typ
        private string typ;
        /// <summary>
        /// Typ
        /// </summary>
        [MapColumn("TYP")]
        public string Typ
        {
            get { return typ; }
            set { mIsChanged |= value.PorovnejStringy(typ) != 0; typ = value; }
        }
        #endregion

        #region MapColumn UmisteniAdr
        private string umisteniAdr;
        /// <summary>
        /// Umístění v adrese
        /// </summary>
        [MapColumn("UMISTNENI_ADR")]
        public string UmisteniAdr
        {
            get { return umisteniAdr; }
            set { mIsChanged |= value.PorovnejStringy(umisteniAdr) != 0; umisteniAdr = value; }
        }
        #endregion

        #region MapColumn UmisteniMistoUlozeni
        private string umisteniMistoUlozeni;
        /// <summary>
        /// Místo uložení
        /// </summary>
        [MapColumn("UMISTNENI_ULOZENI")]
        public string UmisteniMistoUlozeni
        {
            get { return umisteniMistoUlozeni; }
            set { mIsChanged |= value.PorovnejStringy(umisteniMistoUlozeni) != 0; umisteniMistoUlozeni = value; }
        }
        #endregion

        #region MapColumn VyrobniCislo
        private string vyrobniCislo;
        /// <summary>
        /// Výrobní číslo
        /// </summary>
        [MapColumn("VYROBNI_CISLO")]
        public string VyrobniCislo
        {
            get { return vyrobniCislo; }
            set { mIsChanged |= value.PorovnejStringy(vyrobniCislo) != 0; vyrobniCislo = value; }
        }
        #endregion

        #region MapColumn ZarazovaciProtokolDoMajUcet02x
        private int? zarazovaciProtokolDoMajUcet02x;
        /// <summary>
        /// Interní wrapper na <see cref="ZarazovaciProtokolDoMajUcet02x"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje  zařazovací protokol do majetku - účet 02x
        /// </summary>
        [MapColumn("ZARAZOVACI_PROTOKOL_DO_MAJ")]
        protected int? ZarazovaciProtokolDoMajUcet02xWrap
        {
            get
            {
                return this.zarazovaciProtokolDoMajUcet02x;
            }
            set
            {
                this.zarazovaciProtokolDoMajUcet02x = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda existuje (či nikoli) i Zařazovací protokol do majetku - účet 02x
        /// </summary>
        public bool? ZarazovaciProtokolDoMajUcet02x
        {
            get { return zarazovaciProtokolDoMajUcet02x.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.zarazovaciProtokolDoMajUcet02x.NullableIntToNullableBool()); this.zarazovaciProtokolDoMajUcet02x = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn ZasobyZaPoslSledObdobi
        private int? zasobyZaPoslSledObdobi;
        /// <summary>
        /// Interní wrapper na <see cref="ZasobyZaPoslSledObdobi"/>, která je typu <see cref="Nullable"/>.<see cref="int"/>, protože v databázi hodnotu určuje  zda existuje (či nikoli) i Doklad o výši zásob za poslední 2 sledovaná období
        /// </summary>
        [MapColumn("ZASOBY_ZA_POSL_SLED_OBDOBI")]
        protected int? ZasobyZaPoslSledObdobiWrap
        {
            get
            {
                return this.zasobyZaPoslSledObdobi;
            }
            set
            {
                this.zasobyZaPoslSledObdobi = value;
            }
        }

        /// <summary>
        /// Hodnota typu <see cref="Nullable"/> je <c>null</c> pokud v databázi není číselník <see cref="Ciselnik.TypText"/> TypyVazby obsahující informaci zda je (či nikoli) i Doklad o výši zásob za poslední 2 sledovaná období
        /// </summary>
        public bool? ZasobyZaPoslSledObdobi
        {
            get { return zasobyZaPoslSledObdobi.NullableIntToNullableBool(); }
            set { mIsChanged |= (value != this.zasobyZaPoslSledObdobi.NullableIntToNullableBool()); this.zasobyZaPoslSledObdobi = value.NullableBoolToNullableInt(); }
        }
        #endregion

        #region MapColumn ZastPravoPoradi
        private string zastPravoPoradi;
        /// <summary>
        /// Vlastní zástavní právo v pořadí
        /// </summary>
        [MapColumn("ZASTPRAVOPORADI")]
        public string ZastPravoPoradi
        {
            get { return zastPravoPoradi; }
            // This plain setter does not touch mIsChanged, so editing this field alone does not
            // mark the object as changed.
            set { zastPravoPoradi = value; }
        }
        #endregion

        #region MapColumn CountryOfCollateral 
        private string countryOfCollateral;
        /// <summary>
        /// Country Of Collateral 
        /// </summary>
        [MapColumn("CountryOfCollateral")]
        public string CountryOfCollateral
        {
            get { return countryOfCollateral; }
            // This does not track changes. It is copied by NamapujZajisteniSerializable but is not
            // serialized.
            set { countryOfCollateral = value; }
        }
        #endregion
        #endregion

        #region CTor
        /// <summary>
        /// The parameterless constructor is used for mapping and loading lists. It leaves all
        /// fields null.
        /// </summary>
        public Movitost()
            : base() { }

        public Movitost(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
    : base(db_dravidor, db, codeLanguage)
        { }

        public Movitost(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id) { }

        /// <summary>
        /// The base constructor performs the load by id. NactiZavisleObjekty then resolves the
        /// category code lists.
        /// </summary>
        public Movitost(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha) { }

        /// <summary>
        /// Konstruktor zajištění. Třída zajištění se využívá pro vytvoření objektu kdy je zajištění vybráno z existujícího seznamu a následně přidáno k Listině.
        /// </summary>
        internal Movitost(NORSATIX.Isor.KartaZajisteni.Data.Zajisteni from)
            : base(from) { }

        internal Movitost(NORSATIX.Isor.KartaZajisteni.Data.Zajisteni from, DBLib_Wrapper DbLibWrapper) : base(from, DbLibWrapper) { }
        #endregion

        #region Serializable
        /// <summary>
        /// This runs the base deserialization first, then restores this type's members through the
        /// public setters.
        /// </summary>
        protected Movitost(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Only four members are read back here, while GetObjectData writes about twenty-seven.
            // Any member not read here keeps its field default after deserialization. Add a read
            // here whenever a member becomes needed after a round trip, using the same name key as
            // in GetObjectData.
            CejchovniPrukaz = (bool?)info.GetValue(MembersOf<Movitost>.GetName(t => t.CejchovniPrukaz), typeof(bool?));
            // The value is read back through the public bool? setter. That setter ORs a difference
            // into mIsChanged, so the field starts as null and a non-null incoming value marks the
            // object as changed during deserialization.
            CejchovniPrukazKZasobam = (bool?)info.GetValue(MembersOf<Movitost>.GetName(t => t.CejchovniPrukazKZasobam), typeof(bool?));
            // GetString is used for the string members. The key comes from
            // MembersOf<Movitost>.GetName, so renaming the property changes the key on both sides,
            // and payloads written under the old name will not be found.
            InventarniCislo = info.GetString(MembersOf<Movitost>.GetName(t => t.InventarniCislo));
            // The value is restored as int? through KategorieId. Validate later calls
            // kategorieId.Value, so a payload that carries null here leads to an exception there.
            KategorieId = (int?)info.GetValue(MembersOf<Movitost>.GetName(t => t.KategorieId), typeof(int?));
        }

        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();
            // The dependent code-list values are resolved only after the base load succeeded.
            // Otherwise kategorieId may not be populated.
            if (!IsLoaded) { return; }

            // The code-list item is resolved from the id. The Kategorie and Podkategorie
            // properties have no setter and are filled only here.
            kategorie = NactiCiselnikovouHodnotu<Ciselnik_KategorieMovitosti>(kategorieId, MembersOf<Movitost>.GetName(t => t.KategorieId));
            // If the category cannot be loaded, the whole object is marked not loaded, and the
            // subcategory is never attempted. Unlike the subcategory branch, this path sets no
            // mLastError.
            if (object.ReferenceEquals(kategorie, null) || !kategorie.IsLoaded) { mIsLoaded = false; return; }

            // Podkategorie is optional, so a null id skips loading. The podkategorie field then
            // keeps its previous value rather than being cleared.
            if (podkategorieId != null)
            {
                podkategorie = NactiCiselnikovouHodnotu<Ciselnik_Podkategorie>(podkategorieId, MembersOf<Movitost>.GetName(t => t.PodkategorieId));
                // If a non-null subcategory id does not resolve to a loaded item, the whole object
                // is marked not loaded, and the id is recorded in mLastError.
                if (object.ReferenceEquals(podkategorie, null) || !podkategorie.IsLoaded) { mLastError = new Exception(string.Format("Podkategorie (Id={0}) is not loaded.", podkategorieId)); mIsLoaded = false; return; }
            }
        }

        /// <summary>
        /// Ověří zda je validní aktuální instance (<see cref="BaseObjects.BaseWithSqlProvider.IsValid"/>). Při nevalidnosti naplní property <see cref="BaseObjects.BaseWithSqlProvider.ValidationInfo"/> výstupním textem. 
        /// </summary>
        public override void Validate()
        {
            // The base validation covers the MandatoryProperty members, including KategorieId and
            // IsActiveWrap.
            base.Validate();
            // This returns early when the base checks already failed. As a result, at most one set
            // of messages is collected, and the kategorieId dereference below never runs on a
            // base-invalid object.
            if (!IsValid.Value) { return; }
            // Pojisteni is checked explicitly, because MandatoryProperty sits on the protected
            // wrapper PojisteniWrap. An unset value is null, and false counts as filled.
            IsValid &= pojisteniId != null;
            if (!IsValid.Value) { AddMandatoryMemberNotDefinedToValidationInfo("Pojištění"); }

            // The Value of kategorieId is dereferenced without a null check. This relies on
            // base.Validate having returned IsValid false for a null KategorieId, because it
            // carries MandatoryProperty. If that rule is removed, this line throws
            // InvalidOperationException.
            if (new List<KategorieMovitosti>() { KategorieMovitosti.VozidlaLetadla, KategorieMovitosti.PlavidlaZemedelskaZarizeni, KategorieMovitosti.PlavidlaRekrVcetneZarizeni, KategorieMovitosti.VlekaPripojiteZarizeni }.Any(kategorieMovitosti => (int)kategorieMovitosti == kategorieId.Value) && podkategorieId == null)
            {
                AddMandatoryMemberNotDefinedToValidationInfo("Podkategorie");
                // IsValid is forced to false after the message is added, so this failure holds
                // even though the earlier check passed.
                IsValid = false;
            }
        }

        /// <summary>
        /// This is public so that NamapujZajisteniSerializable-style callers and the explicit
        /// interface method can share it. The base data is written first, then every mapped member
        /// except CountryOfCollateral is written under its property name.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.CejchovniPrukaz), CejchovniPrukaz);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.CejchovniPrukazKZasobam), CejchovniPrukazKZasobam);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.InventarniCislo), InventarniCislo);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.KategorieId), KategorieId);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.KontaktniOsoba), KontaktniOsoba);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.LodniOsvedceni), LodniOsvedceni);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.MezinarOsvedcProRekrPlavidla), MezinarOsvedcProRekrPlavidla);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.OpravkyKMajetku_Ucet08x), OpravkyKMajetku_Ucet08x);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.Oznaceni), Oznaceni); 
            info.AddValue(MembersOf<Movitost>.GetName(t => t.PodkategorieId), PodkategorieId);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.Pojisteni), Pojisteni);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.ProhlaseniOShode), ProhlaseniOShode);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.SchvaleniDrazniInspekce), SchvaleniDrazniInspekce);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.SchvaleniTypuPlavidla), SchvaleniTypuPlavidla);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.SchvaleniUraduProCivilniLetectvi), SchvaleniUraduProCivilniLetectvi);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.StudieVlivuNaZivotniProstredi), StudieVlivuNaZivotniProstredi);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.TechnickaDokumentace), TechnickaDokumentace);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.TechnickaDokumentaceKLodi), TechnickaDokumentaceKLodi);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.TechnickyPrukaz), TechnickyPrukaz);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.Telefon), Telefon);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.Typ), Typ);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.UmisteniAdr), UmisteniAdr);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.UmisteniMistoUlozeni), UmisteniMistoUlozeni);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.VyrobniCislo), VyrobniCislo);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.ZarazovaciProtokolDoMajUcet02x), ZarazovaciProtokolDoMajUcet02x);
            info.AddValue(MembersOf<Movitost>.GetName(t => t.ZasobyZaPoslSledObdobi), ZasobyZaPoslSledObdobi);
            // CountryOfCollateral is not written, so it does not survive binary serialization of
            // this object.
            info.AddValue(MembersOf<Movitost>.GetName(t => t.ZastPravoPoradi), ZastPravoPoradi);
        }

        /// <summary>
        /// This explicit implementation forwards to the public method, so that ISerializable
        /// callers and direct callers produce the same payload.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            GetObjectData(info, context);
        }
        #endregion


        #region public
        /// <summary>
        /// <para>Namapuje hodnoty ze nového objektu <see cref="ZajisteniSerializable"/>. Jde vždy o objekt odpovídající předchozí verzi AZ než je tato</para>
        /// </summary>
        /// <param name="zas">Nová instance <see cref="ZajisteniSerializable"/> z níž se update provádí.</param>
        public override void NamapujZajisteniSerializable(ZajisteniSerializable zas)
        {
            // The base members are mapped first, then every Movitost member, including
            // CountryOfCollateral, is copied from zas.Movitost. zas.Movitost must be non-null.
            base.NamapujZajisteniSerializable(zas);

            // Assigning through the public setters makes mIsChanged reflect whether any value
            // actually differs from the current one.
            this.CejchovniPrukaz = zas.Movitost.CejchovniPrukaz;
            this.CejchovniPrukazKZasobam = zas.Movitost.CejchovniPrukazKZasobam;
            this.InventarniCislo = zas.Movitost.InventarniCislo;
            this.KategorieId = zas.Movitost.KategorieId;
            this.KontaktniOsoba = zas.Movitost.KontaktniOsoba;
            this.LodniOsvedceni = zas.Movitost.LodniOsvedceni;
            this.MezinarOsvedcProRekrPlavidla = zas.Movitost.MezinarOsvedcProRekrPlavidla;
            this.OpravkyKMajetku_Ucet08x = zas.Movitost.OpravkyKMajetku_Ucet08x;
            this.Oznaceni = zas.Movitost.Oznaceni;
            this.PodkategorieId = zas.Movitost.PodkategorieId;
            this.Pojisteni = zas.Movitost.Pojisteni;
            this.ProhlaseniOShode = zas.Movitost.ProhlaseniOShode;
            this.SchvaleniDrazniInspekce = zas.Movitost.SchvaleniDrazniInspekce;
            this.SchvaleniTypuPlavidla = zas.Movitost.SchvaleniTypuPlavidla;
            this.SchvaleniUraduProCivilniLetectvi = zas.Movitost.SchvaleniUraduProCivilniLetectvi;
            this.StudieVlivuNaZivotniProstredi = zas.Movitost.StudieVlivuNaZivotniProstredi;
            this.TechnickaDokumentace = zas.Movitost.TechnickaDokumentace;
            this.TechnickaDokumentaceKLodi = zas.Movitost.TechnickaDokumentaceKLodi;
            this.TechnickyPrukaz = zas.Movitost.TechnickyPrukaz;
            this.Telefon = zas.Movitost.Telefon;
            this.Typ = zas.Movitost.Typ;
            this.UmisteniAdr = zas.Movitost.UmisteniAdr;
            this.UmisteniMistoUlozeni = zas.Movitost.UmisteniMistoUlozeni;
            this.VyrobniCislo = zas.Movitost.VyrobniCislo;
            this.ZarazovaciProtokolDoMajUcet02x = zas.Movitost.ZarazovaciProtokolDoMajUcet02x;
            this.ZasobyZaPoslSledObdobi = zas.Movitost.ZasobyZaPoslSledObdobi;
            // ZastPravoPoradi and CountryOfCollateral have plain setters, so copying them never
            // sets mIsChanged.
            this.ZastPravoPoradi = zas.Movitost.ZastPravoPoradi;
            // This is the only member copied here that is not carried through GetObjectData or the
            // deserialization constructor.
            this.CountryOfCollateral = zas.Movitost.CountryOfCollateral;
        }
        #endregion
    }
}
