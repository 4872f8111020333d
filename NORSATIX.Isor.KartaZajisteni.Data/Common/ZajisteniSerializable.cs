/*
 * Turns a Zajisteni entity of any supported subtype into one XML tree rooted at a Zajisteni
 * element. The entity-taking constructor fills the shared fields first, then converts the
 * Poskytovatele and LimityADluznici lists. Last, it picks the subtype-specific part by runtime
 * type test, so at most one of the thirteen element fields is set. Each subtype part is built by
 * its own serializable constructor, which may convert nested lists such as property details or
 * SmenkaDetail entries. Unset element fields stay null, and XmlSerializer leaves them out of the
 * output.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{

    /// <summary>
    /// Serializovatelná třída Zajištění, pro zobrazení historie.
    /// </summary>
    [System.Serializable, XmlRoot("Zajisteni")]
    public class ZajisteniSerializable
    {
        /// <summary>
        /// Each ElementName matches the subtype's class name, so the kind of collateral shows in
        /// the XML as whichever child element is present.
        /// </summary>
        [XmlElement(ElementName ="Nemovitost")]
        public NemovitostSerializable Nemovitost;
        [XmlElement(ElementName = "Movitost")]
        public MovitostSerializable Movitost;
        [XmlElement(ElementName = "BankovniZaruka")]
        public BankovniZarukaSerializable BankovniZaruka;
        [XmlElement(ElementName = "StatniZaruka")]
        public StatniZarukaSerializable StatniZaruka;
        [XmlElement(ElementName = "Ruceni")]
        public RuceniSerializable Ruceni;
        [XmlElement(ElementName = "Spoludluznik")]
        public SpoludluznikSerializable Spoludluznik;
        [XmlElement(ElementName = "FinancniZaruka")]
        public FinancniZarukaSerializable FinancniZaruka;
        [XmlElement(ElementName = "FinancniZajisteniUcet")]
        public FinancniZajisteniUcetSerializable FinancniZajisteniUcet;
        [XmlElement(ElementName = "Pojisteni")]
        public PojisteniSerializable Pojisteni;
        [XmlElement(ElementName = "Smenka")]
        public SmenkaSerializable Smenka;
        [XmlElement(ElementName = "Pohledavka")]
        public PohledavkaSerializable Pohledavka;
        [XmlElement(ElementName = "FinancniZajisteniCennePapiry")]
        public FinancniZajisteniCennePapirySerializable FinancniZajisteniCennePapiry;
        [XmlElement(ElementName = "OstatniZajisteni")]
        public OstatniZajisteniSerializable OstatniZajisteni;

        //ZakladniEntita properties
        public long Id {get;set;}
        public bool IsActive {get;set;}
        /// <summary>
        /// LastModified is a non-nullable DateTime, so it is always written; an instance made by
        /// the parameterless constructor carries DateTime.MinValue.
        /// </summary>
        public System.DateTime LastModified { get; set; }


        //Zajisteni entity properties
        public long? SparovanaS{ get; set; }
        /// <summary>
        /// Lookups are stored as an id plus a separate code string, for example TypZajisteniId with
        /// TypZajisteni_Kod.
        /// </summary>
        public string SparovanaSKod { get; set; }
        public string KodZajisteni{ get; set; }
        public int? TypZajisteniId{ get; set; }
        public string TypZajisteni_Kod { get; set; }
        public int? SkupinaZajisteniId{ get; set; }
        public string SkupinaZajisteni_Kod { get; set; }
        public int? MidasTSId{ get; set; }
        public long? CisloZajisteni{ get; set; }
        public string Nazev{ get; set; }
        public string KodLA{ get; set; }
        public int? StavZajisteniId{ get; set; }
        public string StavZajisteniKod { get; set; }
        public decimal? ArvCZK{ get; set; }
        public decimal? ArvEUR{ get; set; }
        public int? ArvMenaId{ get; set; }
        public string ArvMena_Kod { get; set;}
        public decimal? RvCZK{ get; set; }
        public decimal? RvEUR{ get; set; }
        public decimal? NcvCZK{ get; set; }
        public decimal? NcvEUR{ get; set; }
        public int? NcvMenaId{ get; set; }
        public string NcvMena_Kod { get; set; }
        public decimal? HrlCZK{ get; set; }
        public decimal? HrlEUR{ get; set; }
        public int? HrlMenaId{ get; set; }
        public string HrlMena_Kod { get; set; }
        public int? Diskont{ get; set; }
        public string Popis{ get; set; }
        public bool? UznatelnostBasel2{ get; set; }
        public long? AktualizujeId{ get; set; }
        public System.DateTime? DatumZacatkuAktualizace{ get; set; }
        public int? CisloVerze{ get; set; }
        public long? EditovalId{ get; set; }
        public System.DateTime? DatumEditace{ get; set; }
        public System.DateTime? HistoriePlatnostOd { get; set; }
        public System.DateTime? HistoriePlatnostDo{ get; set; }
        public long? HistorieUlohaId{ get; set; }
        public decimal? ApprovedLimitPcnt{ get; set; }
        public bool? DrawingLimit{ get; set; }
        public decimal? NumberOfGuaranteeAgreement{ get; set; }
        /// <summary>
        /// StatusZajisteniId and StavZajisteniId are separate fields, each with its own code
        /// property.
        /// </summary>
        public int? StatusZajisteniId{ get; set; }
        public string StatusZajisteni_Kod { get; set; }
        public string ReasonCode{ get; set; }
        public decimal? GuaranteePcnt{ get; set; }
        public string IDKZString{ get; set; }
        /// <summary>
        /// IDKZ and IDKZString are copied independently; nothing here derives one from the other.
        /// </summary>
        public int? IDKZ{ get; set; }
        public string CisloSmlouvy{ get; set; }
        public string Popis2{ get; set; }
        public System.DateTime? DatumNasledujiciRevize { get; set; }

        /// <summary>
        /// Written as a Poskytovatele element with one Poskytovatel child per entry; the
        /// entity-taking constructor always leaves it non-null.
        /// </summary>
        [XmlArrayItem("Poskytovatel")]
        public List<PoskytovatelSerializable> Poskytovatele { get; set; }

        /// <summary>
        /// Holds only the limit records whose partner was present with a positive Id; see
        /// MapLimityADluznici.
        /// </summary>
        [XmlArrayItem("LimitDluznik")]
        public List<LimitDluznikSerializable> LimityADluznici { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// deserializing; such instances have every field at its default.
        /// </summary>
        public ZajisteniSerializable()
        {
        }

        /// <summary>
        /// zajisteni must not be null, and its TypZajisteni, SkupinaZajisteni and StatusZajisteni
        /// must be loaded, because MapZajisteni dereferences them without checks.
        /// </summary>
        public ZajisteniSerializable(Zajisteni zajisteni)
        {
            NamapujZajisteni(zajisteni);

        }
        private void NamapujZajisteni(Zajisteni zajisteni)
        {
            //naplneni spolecnych properties ze tridy Zajisteni
            this.MapZajisteni(zajisteni);

            // A null Poskytovatele list throws here, while a null LimityADluznici list is
            // tolerated and yields an empty list.
            this.MapPoskytovatele(zajisteni.Poskytovatele);
            this.MapLimityADluznici(zajisteni.LimityADluznici);

            // The tests run top to bottom and the first match wins, so if one listed type derived
            // from another listed earlier, the later branch would never run. An entity of none of
            // these types gets no subtype element.
            if (zajisteni is Nemovitost)
            {
                this.MapNemovitost((Nemovitost)zajisteni);
            }
            else if (zajisteni is Movitost)
            {
                this.MapMovitost((Movitost)zajisteni);
            }
            else if (zajisteni is BankovniZaruka)
            {
                this.MapBankovniZaruka((BankovniZaruka)zajisteni);
            }
            else if (zajisteni is FinancniZaruka)
            {
                this.MapFinancniZaruka((FinancniZaruka)zajisteni);
            }
            else if (zajisteni is StatniZaruka)
            {
                this.MapStatniZaruka((StatniZaruka)zajisteni);
            }
            else if (zajisteni is Ruceni)
            {
                this.MapRuceni((Ruceni)zajisteni);
            }
            else if (zajisteni is Spoludluznik)
            {
                this.MapSpoludluznik((Spoludluznik)zajisteni);
            }
            else if (zajisteni is FinancniZajisteniUcet)
            {
                this.MapFinancniZajisteniUcet((FinancniZajisteniUcet)zajisteni);
            }
            else if (zajisteni is OstatniZajisteni)
            {
                this.MapOstatniZajisteni((OstatniZajisteni)zajisteni);
            }
            else if(zajisteni is Pojisteni)
            {
                this.MapPojisteni((Pojisteni)zajisteni);
            }
            else if (zajisteni is Smenka)
            {
                this.MapSmenka((Smenka)zajisteni);
            }
            else if (zajisteni is Pohledavka)
            {
                this.MapPohledavka((Pohledavka)zajisteni);
            }
            else if (zajisteni is FinancniZajisteniCennePapiry)
            {
                this.MapFinancniZajisteniCennePapiry((FinancniZajisteniCennePapiry)zajisteni);
            }
        }

        private void MapZajisteni(Zajisteni zaj)
        {
            //Entita Zajisteni
            this.Id = zaj.Id;
            this.IsActive = zaj.IsActive;
            // The cast binds the read to ZakladniEntita's LastModified, which differs from reading
            // it through Zajisteni only if Zajisteni hides that member.
            this.LastModified = ((NORSATIX.Isor.Common.Data.ZakladniEntita)zaj).LastModified;
            this.SparovanaS = zaj.SparovanaS;
            this.SparovanaSKod = zaj.SparovanaSKod;
            this.KodZajisteni= zaj.KodZajisteni;
            this.TypZajisteniId= zaj.TypZajisteniId;
            // TypZajisteni and SkupinaZajisteni are dereferenced directly, so both navigation
            // objects must be present; StavZajisteni below uses ?. and yields a null code when
            // missing.
            this.TypZajisteni_Kod = zaj.TypZajisteni.KodTypuZajisteni;
            this.SkupinaZajisteniId= zaj.SkupinaZajisteniId;
            this.SkupinaZajisteni_Kod = zaj.SkupinaZajisteni.Kod;
            this.MidasTSId= zaj.MidasTSId;
            this.CisloZajisteni= zaj.CisloZajisteni;
            this.Nazev= zaj.Nazev;
            this.KodLA= zaj.KodLA;
            this.StavZajisteniId= zaj.StavZajisteniId;
            this.StavZajisteniKod = zaj.StavZajisteni?.Kod;
            this.ArvCZK= zaj.ArvCZK;
            this.ArvEUR= zaj.ArvEUR;
            this.ArvMenaId= zaj.ArvMenaId;
            // The test reads the id just copied into this object. When it has a value, zaj.ArvMena
            // must be loaded; when it is null, ArvMena_Kod stays null. The Ncv and Hrl currencies
            // follow the same pattern.
            if (this.ArvMenaId != null)
            {
                this.ArvMena_Kod = zaj.ArvMena.Kod;
            }

            this.RvCZK= zaj.RvCZK;
            this.RvEUR= zaj.RvEUR;
            this.NcvCZK= zaj.NcvCZK;
            this.NcvEUR= zaj.NcvEUR;
            this.NcvMenaId= zaj.NcvMenaId;
            if (this.NcvMenaId != null)
            {
                this.NcvMena_Kod = zaj.NcvMena.Kod;
            }
            
            this.HrlCZK= zaj.HrlCZK;
            this.HrlEUR= zaj.HrlEUR;
            this.HrlMenaId= zaj.HrlMenaId;
            if (this.HrlMenaId != null)
            {
                this.HrlMena_Kod = zaj.HrlMena.Kod;
            }
            this.Diskont= zaj.Diskont;
            this.Popis= zaj.Popis;
            this.UznatelnostBasel2= zaj.UznatelnostBasel2;
            this.AktualizujeId= zaj.AktualizujeId;
            this.DatumZacatkuAktualizace= zaj.DatumZacatkuAktualizace;
            this.CisloVerze= zaj.CisloVerze;
            this.EditovalId= zaj.EditovalId;
            this.DatumEditace= zaj.DatumEditace;
            this.HistoriePlatnostOd= zaj.HistoriePlatnostOd;
            this.HistoriePlatnostDo= zaj.HistoriePlatnostDo;
            this.HistorieUlohaId= zaj.HistorieUlohaId;
            this.ApprovedLimitPcnt= zaj.ApprovedLimitPcnt;
            this.DrawingLimit= zaj.DrawingLimit;
            this.NumberOfGuaranteeAgreement= zaj.NumberOfGuaranteeAgreement;
            this.GuaranteePcnt= zaj.GuaranteePcnt;
            this.StatusZajisteniId= zaj.StatusZajisteniId;
            // Like TypZajisteni, StatusZajisteni is read without a null check, so the entity must
            // carry it.
            this.StatusZajisteni_Kod = zaj.StatusZajisteni.Kod;
            this.ReasonCode= zaj.ReasonCode;
            this.IDKZ= zaj.IDKZ;
            this.IDKZString= zaj.IDKZString;
            this.CisloSmlouvy= zaj.CisloSmlouvy;
            this.Popis2= zaj.Popis2;
        }

        /// <summary>
        /// A new list replaces any previous one, and each Poskytovatel becomes one
        /// PoskytovatelSerializable in source order; an empty source gives an empty list.
        /// </summary>
        private void MapPoskytovatele(List<Poskytovatel> col)
        {
            this.Poskytovatele = new List<PoskytovatelSerializable>();
            foreach( Poskytovatel obj in col)
            {
                this.Poskytovatele.Add(new PoskytovatelSerializable(obj));
            }
        }

        /// <summary>
        /// Always leaves a non-null list, even for a null source, but keeps only the records
        /// LimitDluznikSerializable can map. Its PartnerSerializable reads Partner.Id, so records
        /// without a Partner are dropped, as are those with an Id of zero or below. For example,
        /// partners with Ids 7, 0 and none give a single entry, the one with 7.
        /// </summary>
        private void MapLimityADluznici(List<LimitDluznik> col)
        {
            this.LimityADluznici = new List<LimitDluznikSerializable>();
            if (col != null)
            {
                foreach (LimitDluznik obj in col)
                {
                    if (obj.Partner != null && obj.Partner.Id > 0)
                    {
                        this.LimityADluznici.Add(new LimitDluznikSerializable(obj));
                    }
                }
            }
        }

        /// <summary>
        /// Each helper below wraps one subtype's serializable constructor and assigns the result to
        /// the field of the same name; NamapujZajisteni calls at most one of them.
        /// </summary>
        private void MapNemovitost(Nemovitost obj)
        {
            // NemovitostSerializable converts the whole ListyVlastnictvi tree, including every
            // detail's items, in this one call.
            this.Nemovitost = new NemovitostSerializable(obj);
        }
        private void MapMovitost(Movitost obj)
        {
            
            this.Movitost = new MovitostSerializable(obj);
        }
        private void MapBankovniZaruka(BankovniZaruka obj)
        {
            this.BankovniZaruka = new BankovniZarukaSerializable(obj);
        }
        private void MapFinancniZaruka(FinancniZaruka obj)
        {
            this.FinancniZaruka = new FinancniZarukaSerializable(obj);
        }
        private void MapStatniZaruka(StatniZaruka obj)
        {
            this.StatniZaruka = new StatniZarukaSerializable(obj);
        }
        private void MapRuceni(Ruceni obj)
        {
            this.Ruceni = new RuceniSerializable(obj);
        }
        private void MapSpoludluznik(Spoludluznik obj)
        {
            this.Spoludluznik = new SpoludluznikSerializable(obj);
        }
        private void MapFinancniZajisteniUcet(FinancniZajisteniUcet obj)
        {
            this.FinancniZajisteniUcet = new FinancniZajisteniUcetSerializable(obj);
        }
        private void MapOstatniZajisteni(OstatniZajisteni obj)
        {
            this.OstatniZajisteni = new OstatniZajisteniSerializable(obj);
        }
        private void MapPojisteni(Pojisteni obj)
        {
            this.Pojisteni = new PojisteniSerializable(obj);
        }
        private void MapSmenka(Smenka obj)
        {
            // SmenkaSerializable also converts every SmenkaDetail in Avaliste.
            this.Smenka = new SmenkaSerializable(obj);
        }
        private void MapPohledavka(Pohledavka obj)
        {
            this.Pohledavka = new PohledavkaSerializable(obj);
        }
        private void MapFinancniZajisteniCennePapiry(FinancniZajisteniCennePapiry obj)
        {
            this.FinancniZajisteniCennePapiry = new FinancniZajisteniCennePapirySerializable(obj);
        }
    }
}
