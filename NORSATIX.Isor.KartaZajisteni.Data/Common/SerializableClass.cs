/*
 * Holds flat, [Serializable] snapshots of the collateral entities, made only of public fields.
 * Each class has an empty constructor and a constructor that takes the entity and passes it to a
 * private mapping method. That method copies scalar values one to one. For a referenced code-list
 * object it stores the object's Kod, or a partner's name, as a plain string next to the id, so the
 * snapshot can be read without the entity's lookups. The classes share no state. Because only
 * value types and strings are copied, later changes to the source entity do not reach an existing
 * snapshot.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    /// <summary>
    /// Snapshot of a movable asset. The flags stay bool? so an unset value is kept as null and not
    /// turned into false.
    /// </summary>
    [Serializable]
    public class MovitostSerializable
    {
        public bool? CejchovniPrukaz;
        public bool? CejchovniPrukazKZasobam;
        public string InventarniCislo;
        public int? KategorieId;
        public string KontaktniOsoba;
        public bool? LodniOsvedceni;
        public bool? MezinarOsvedcProRekrPlavidla;
        public bool? OpravkyKMajetku_Ucet08x;
        public string Oznaceni;
        public int? PodkategorieId;
        public bool? Pojisteni;
        public bool? ProhlaseniOShode;
        public bool? SchvaleniDrazniInspekce;
        public bool? SchvaleniTypuPlavidla;
        public bool? SchvaleniUraduProCivilniLetectvi;
        public bool? StudieVlivuNaZivotniProstredi;
        public bool? TechnickaDokumentace;
        public bool? TechnickaDokumentaceKLodi;
        public bool? TechnickyPrukaz;
        public string Telefon;
        public string Typ;
        public string UmisteniAdr;
        public string UmisteniMistoUlozeni;
        public string VyrobniCislo;
        public bool? ZarazovaciProtokolDoMajUcet02x;
        public bool? ZasobyZaPoslSledObdobi;
        public string ZastPravoPoradi;
        public string CountryOfCollateral;

        /// <summary>
        /// Leaves every field null, for serializers that create the object first and fill it
        /// afterwards.
        /// </summary>
        public MovitostSerializable()
        { }

        /// <summary>
        /// mov must not be null, because MapMov reads its members directly.
        /// </summary>
        public MovitostSerializable(Movitost mov)
        {
            MapMov(mov);
        }

        /// <summary>
        /// A plain field-for-field copy: no code-list objects are resolved, so ids such as
        /// KategorieId and PodkategorieId travel without their codes.
        /// </summary>
        private void MapMov(Movitost mov)
        {
            this.CejchovniPrukaz = mov.CejchovniPrukaz;
            this.CejchovniPrukazKZasobam = mov.CejchovniPrukazKZasobam;
            this.InventarniCislo = mov.InventarniCislo;
            this.KategorieId = mov.KategorieId;
            this.KontaktniOsoba = mov.KontaktniOsoba;
            this.LodniOsvedceni = mov.LodniOsvedceni;
            this.MezinarOsvedcProRekrPlavidla = mov.MezinarOsvedcProRekrPlavidla;
            this.OpravkyKMajetku_Ucet08x = mov.OpravkyKMajetku_Ucet08x;
            this.Oznaceni = mov.Oznaceni;
            this.PodkategorieId = mov.PodkategorieId;
            this.Pojisteni = mov.Pojisteni;
            this.ProhlaseniOShode = mov.ProhlaseniOShode;
            this.SchvaleniDrazniInspekce = mov.SchvaleniDrazniInspekce;
            this.SchvaleniTypuPlavidla = mov.SchvaleniTypuPlavidla;
            this.SchvaleniUraduProCivilniLetectvi = mov.SchvaleniUraduProCivilniLetectvi;
            this.StudieVlivuNaZivotniProstredi = mov.StudieVlivuNaZivotniProstredi;
            this.TechnickaDokumentace = mov.TechnickaDokumentace;
            this.TechnickaDokumentaceKLodi = mov.TechnickaDokumentaceKLodi;
            this.TechnickyPrukaz = mov.TechnickyPrukaz;
            this.Telefon = mov.Telefon;
            this.Typ = mov.Typ;
            this.UmisteniAdr = mov.UmisteniAdr;
            this.UmisteniMistoUlozeni = mov.UmisteniMistoUlozeni;
            this.VyrobniCislo = mov.VyrobniCislo;
            this.ZarazovaciProtokolDoMajUcet02x = mov.ZarazovaciProtokolDoMajUcet02x;
            this.ZasobyZaPoslSledObdobi = mov.ZasobyZaPoslSledObdobi;
            this.ZastPravoPoradi = mov.ZastPravoPoradi;
            this.CountryOfCollateral = mov.CountryOfCollateral;
        }
    }

    /// <summary>
    /// Snapshot of a bank guarantee. Besides the ids it carries the currency code, the bank-type
    /// code and the issuing bank's name as strings.
    /// </summary>
    [Serializable]
    public class BankovniZarukaSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public DateTime? PlatnostZarukyDo;
        public string CustomerRatingVystavujiciBanky;
        public decimal? Castka;
        public decimal? CastkaLimituVystavujiciBanky;
        public decimal? CastkaLimituZavazkuZemeVystavujiciBanky;
        public bool? LimitZavazkuVystavujiciBanky;
        public bool? LimitZavazkuZemeVystavujiciBanky;
        public int? MenaId;
        public string Mena_Kod;
        public int? TypBankyId;
        public string TypBanky_Kod;
        public long? VydavajiciBankaId;
        public string VydavajiciBanka_Nazev;

        public BankovniZarukaSerializable()
        {
        }

        /// <summary>
        /// Chains to the empty constructor before mapping, so any setup added there also runs here.
        /// </summary>
        public BankovniZarukaSerializable(BankovniZaruka obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(BankovniZaruka obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.PlatnostZarukyDo = obj.PlatnostZarukyDo;
            this.CustomerRatingVystavujiciBanky = obj.CustomerRatingVystavujiciBanky;
            this.Castka = obj.Castka;
            this.CastkaLimituVystavujiciBanky = obj.CastkaLimituVystavujiciBanky;
            this.CastkaLimituZavazkuZemeVystavujiciBanky = obj.CastkaLimituZavazkuZemeVystavujiciBanky;
            this.LimitZavazkuVystavujiciBanky = obj.LimitZavazkuVystavujiciBanky;
            this.LimitZavazkuZemeVystavujiciBanky = obj.LimitZavazkuZemeVystavujiciBanky;

            this.MenaId = obj.MenaId;
            // Mena_Kod is read only when MenaId is set and otherwise stays null. When MenaId is
            // set, the related Mena object is expected to be loaded.
            if (MenaId != null) { this.Mena_Kod = obj.Mena.Kod; }
            this.TypBankyId = obj.TypBankyId;
            // A missing TypBanky gives an empty string here, not null as Mena_Kod would be.
            this.TypBanky_Kod = obj.TypBanky != null ? obj.TypBanky.Kod : string.Empty;

            this.VydavajiciBankaId = obj.VydavajiciBankaId;
            // Where the name comes from depends on the bank type. For the two domestic types it is
            // the bank code-list entry's Kod, and for a foreign bank it is the partner's
            // NazevPrijmeni. Example: a TypBankyId that casts to Zahranicni reads
            // VydavajiciBankaPartner, while an id matching none of the three listed members falls
            // to default and leaves VydavajiciBanka_Nazev null.
            if (obj.TypBankyId != null)
            {
                switch ((KartaZajisteni.Common.TypBanky)obj.TypBankyId)
                {
                    case KartaZajisteni.Common.TypBanky.DomaciKomercni:
                    case KartaZajisteni.Common.TypBanky.DomaciCNBPrefer:
                        this.VydavajiciBanka_Nazev = obj.VydavajiciBanka.Kod;
                        break;
                    case KartaZajisteni.Common.TypBanky.Zahranicni:
                        this.VydavajiciBanka_Nazev = obj.VydavajiciBankaPartner.NazevPrijmeni;
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Snapshot of a financial guarantee. The issuer is kept as an id plus a display name, and the
    /// currency as an id plus a code.
    /// </summary>
    [Serializable]
    public class FinancniZarukaSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public DateTime? PlatnostZarukyDo;
        public string CustomerRatingVystavce;
        public decimal? Castka;
        public decimal? CastkaLimituVystavce;
        public decimal? CastkaLimituZavazkuZemeVystavce;
        public bool? LimitZavazkuVystavce;
        public bool? LimitZavazkuZemeVystavce;
        public int? MenaId;
        public string Mena_Kod;
        public long? VystavceId;
        public string Vystavce_Nazev;

        public FinancniZarukaSerializable()
        {
        }

        public FinancniZarukaSerializable(FinancniZaruka obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(FinancniZaruka obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.PlatnostZarukyDo = obj.PlatnostZarukyDo;
            this.CustomerRatingVystavce = obj.CustomerRatingVystavce;
            this.Castka = obj.Castka;
            this.CastkaLimituVystavce = obj.CastkaLimituVystavce;
            this.CastkaLimituZavazkuZemeVystavce = obj.CastkaLimituZavazkuZemeVystavce;
            this.LimitZavazkuVystavce = obj.LimitZavazkuVystavce;
            this.LimitZavazkuZemeVystavce = obj.LimitZavazkuZemeVystavce;

            this.MenaId = obj.MenaId;
            // As in the bank guarantee, the currency code is taken only when an id is set.
            if (MenaId != null) { this.Mena_Kod = obj.Mena.Kod; }

            this.VystavceId = obj.VystavceId;
            // VystavcePartner is a lazy getter on FinancniZaruka that may call the subject
            // directory, so building this snapshot can cost a lookup; it returns null when
            // VystavceId is unset, which leaves Vystavce_Nazev null.
            var vystavcePartner = obj.VystavcePartner;
            if (vystavcePartner != null) { this.Vystavce_Nazev = vystavcePartner.NazevPrijmeni; }
        }
    }

    /// <summary>
    /// Snapshot of a state guarantee with two currencies: that of the guarantee itself and that of
    /// the state-supported institution's limit. The institution is kept by id only.
    /// </summary>
    [Serializable]
    public class StatniZarukaSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public DateTime? PlatnostZarukyDo;
        public decimal? CastkaLimituPoskytujiciZeme;
        public decimal? CastkaLimituStatemPodporovaneInstituce;
        public bool? LimitZavazkuPoskytujiciZeme;
        public bool? LimitZavazkuStatemPodporovaneInstituce;
        public int? MenaLimituStatamPodporovaneInstituceId;
        public string MenaLimituStatamPodporovaneInstituce_Kod;
        public int? MenaId;
        public string Mena_Kod;
        public long? StatemPodporovanaInstituceId;

        public StatniZarukaSerializable()
        {
        }

        public StatniZarukaSerializable(StatniZaruka obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(StatniZaruka obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.PlatnostZarukyDo = obj.PlatnostZarukyDo;
            this.CastkaLimituPoskytujiciZeme = obj.CastkaLimituPoskytujiciZeme;
            this.CastkaLimituStatemPodporovaneInstituce = obj.CastkaLimituStatemPodporovaneInstituce;
            this.LimitZavazkuPoskytujiciZeme = obj.LimitZavazkuPoskytujiciZeme;
            this.LimitZavazkuStatemPodporovaneInstituce = obj.LimitZavazkuStatemPodporovaneInstituce;

            this.MenaLimituStatamPodporovaneInstituceId = obj.MenaLimituStatamPodporovaneInstituceId;
            // The limit currency code needs both the id and a loaded object. If either one is
            // missing the code stays null, while the id is still copied.
            if (this.MenaLimituStatamPodporovaneInstituceId != null && obj.MenaLimituStatamPodporovaneInstituce != null)
            {
                this.MenaLimituStatamPodporovaneInstituce_Kod = obj.MenaLimituStatamPodporovaneInstituce.Kod;
            }
            this.MenaId = obj.MenaId;
            if (this.MenaId != null) { this.Mena_Kod = obj.Mena.Kod; }
            this.StatemPodporovanaInstituceId = obj.StatemPodporovanaInstituceId;
        }
    }

    /// <summary>
    /// Snapshot of a suretyship. The guarantor is kept by id only, while the liability limit, the
    /// currency and the law are each kept as an id plus a code.
    /// </summary>
    [Serializable]
    public class RuceniSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public DateTime? PlatnostZarukyDo;
        public decimal? Castka;
        public int? LimitZavazkuRuciteleId;
        public string LimitZavazkuRucitele_Kod;
        public int? MenaId;
        public string Mena_Kod;
        public int? PravoId;
        public string Pravo_Kod;
        public long? RucitelId;

        public RuceniSerializable()
        {
        }

        public RuceniSerializable(Ruceni obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(Ruceni obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.PlatnostZarukyDo = obj.PlatnostZarukyDo;
            this.Castka = obj.Castka;
            this.LimitZavazkuRuciteleId = obj.LimitZavazkuRuciteleId;
            // The limit and law codes are read without a null check, unlike the currency code, so
            // the mapped Ruceni must carry both related objects.
            this.LimitZavazkuRucitele_Kod = obj.LimitZavazkuRucitele.Kod;
            this.MenaId = obj.MenaId;
            if (this.MenaId != null) { this.Mena_Kod = obj.Mena.Kod; }
            this.PravoId = obj.PravoId;
            this.Pravo_Kod = obj.Pravo.Kod;
            this.RucitelId = obj.RucitelId;
        }
    }

    /// <summary>
    /// The smallest snapshot: only the two dates and the co-debtor id, with no codes to resolve.
    /// </summary>
    [Serializable]
    public class SpoludluznikSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public long? SpoludluznikId;

        public SpoludluznikSerializable()
        {
        }

        public SpoludluznikSerializable(Spoludluznik obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(Spoludluznik obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.SpoludluznikId = obj.SpoludluznikId;
        }
    }

    /// <summary>
    /// Snapshot of a financial-collateral account. The issuing bank's name is chosen by bank type,
    /// in the same way as for the bank guarantee.
    /// </summary>
    [Serializable]
    public class FinancniZajisteniUcetSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;

        public long? VydavajiciBankaId;
        public string VydavajiciBanka_Nazev;

        public decimal? Castka;
        public string CisloUctu;

        public int? MenaId;
        public string Mena_Kod;

        public int? Spoluucast;

        public int? TypBankyId;
        public string TypBanky_Kod;

        public int? ZapsanoVRegistru;

        public FinancniZajisteniUcetSerializable()
        {
        }

        public FinancniZajisteniUcetSerializable(FinancniZajisteniUcet obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(FinancniZajisteniUcet obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.Castka = obj.Castka;
            this.CisloUctu = obj.CisloUctu;
            this.MenaId = obj.MenaId;
            if (this.MenaId != null) { this.Mena_Kod = obj.Mena.Kod; }
            this.Spoluucast = obj.Spoluucast;
            this.TypBankyId = obj.TypBankyId;
            this.TypBanky_Kod = obj.TypBanky.Kod;
            this.ZapsanoVRegistru = obj.ZapsanoVRegistru;

            this.VydavajiciBankaId = obj.VydavajiciBankaId;
            // A domestic type reads VydavajiciBanka.Kod directly. A foreign bank gives a name only
            // when a partner is resolved, and any other type leaves the name null.
            switch ((KartaZajisteni.Common.TypBanky)obj.TypBankyId)
            {
                case KartaZajisteni.Common.TypBanky.DomaciKomercni:
                case KartaZajisteni.Common.TypBanky.DomaciCNBPrefer:
                    VydavajiciBanka_Nazev = obj.VydavajiciBanka.Kod;
                    break;
                case KartaZajisteni.Common.TypBanky.Zahranicni:
                    if (obj.VydavajiciBankaPartner != null) { VydavajiciBanka_Nazev = obj.VydavajiciBankaPartner.NazevPrijmeni; }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Snapshot of an insurance policy. The currency and the insurer are each kept as an id plus a
    /// code, and the insured party by id only.
    /// </summary>
    [Serializable]
    public class PojisteniSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public decimal? CastkaPojisteni;
        public string CisloPojistneSmlouvy;

        public int? MenaPojisteniId;
        public string MenaPojisteni_Kod;

        public int? PojistovnaId;
        public string Pojistovna_Kod;

        public long? PojistenyId;

        public string PopisObjektuPojisteni;

        public string TypPojisteni;

        public PojisteniSerializable()
        { }

        public PojisteniSerializable(Pojisteni obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(Pojisteni obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.CastkaPojisteni = obj.CastkaPojisteni;
            this.CisloPojistneSmlouvy = obj.CisloPojistneSmlouvy;

            this.MenaPojisteniId = obj.MenaPojisteniId;
            this.MenaPojisteni_Kod = obj.MenaPojisteni.Kod;

            this.PojistovnaId = obj.PojistovnaId;
            this.Pojistovna_Kod = obj.Pojistovna.Kod;

            this.PojistenyId = obj.PojistenyId;

            this.PopisObjektuPojisteni = obj.PopisObjektuPojisteni;

            this.TypPojisteni = obj.TypPojisteni;
        }
    }

    /// <summary>
    /// Other collateral keeps only its three dates.
    /// </summary>
    [Serializable]
    public class OstatniZajisteniSerializable
    {
        public DateTime? DatumUzavreni;
        public DateTime? DatumUkonceni;
        public DateTime? PlatnostZarukyDo;

        public OstatniZajisteniSerializable()
        {
        }

        public OstatniZajisteniSerializable(OstatniZajisteni obj) : this()
        {
            MapObj(obj);
        }

        private void MapObj(OstatniZajisteni obj)
        {
            this.DatumUzavreni = obj.DatumUzavreni;
            this.DatumUkonceni = obj.DatumUkonceni;
            this.PlatnostZarukyDo = obj.PlatnostZarukyDo;
        }
    }
}
