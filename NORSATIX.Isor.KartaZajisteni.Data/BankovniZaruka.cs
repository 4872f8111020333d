/*
 * Represents a bank-guarantee security record as a subclass of Zajisteni, mapped through
 * attributes to table ZARUKA_BANKOVNI and loaded in lists from the view ZARUKA_BANKOVNI_VW, both
 * keyed by ID_ZAJISTENI. Each public setter compares the new value with the stored one and ORs the
 * result into the inherited mIsChanged flag, so a record stays marked changed once any value
 * differs. After the base load, NactiZavisleObjekty uses the loaded ids to resolve the currency,
 * the bank type and the issuing bank. The issuing-bank id is read according to the bank type: a
 * code-list row for the two named bank types, or a subject-directory partner for Ostatni. Validate
 * adds a bank-type mandatory check that the bank-guarantee UI types are exempt from.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
  [NORSATIX.Isor.Common.Data.MapTable("ZARUKA_BANKOVNI", "ID_ZAJISTENI")]
  [NORSATIX.Isor.Common.Data.MapTableLoadList("ZARUKA_BANKOVNI_VW", "ID_ZAJISTENI")]
  public class BankovniZaruka : Zajisteni
  {
    private DateTime? datumUzavreni = null;
    private DateTime? datumUkonceni = null;
    private DateTime? platnostZarukyDo = null;
    private string customerRatingVystavujiciBanky = null;
    private decimal? castka = null;
    private decimal? castkaLimituVystavujiciBanky = null;
    private decimal? castkaLimituZavazkuZemeVystavujiciBanky = null;
    /// <summary>
    /// These two flag columns are stored as nullable ints; the public bool? properties convert them
    /// through HelperCommon on every read and write.
    /// </summary>
    private int? limitZavazkuVystavujiciBankyId = null;
    private int? limitZavazkuZemeVystavujiciBankyId = null;
    private int? menaId = null;
    /// <summary>
    /// Filled only by NactiZavisleObjekty from menaId; setting MenaId later does not reload it.
    /// </summary>
    private Ciselniky.Ciselnik_Mena mena = null;
    private int? typBankyId = null;
    private Ciselniky.Ciselnik_TypBanky typBanky = null;
    private long? vydavajiciBankaId = null;
    /// <summary>
    /// Cache for VydavajiciBankaPartner, refetched when the cached partner's Id no longer matches
    /// vydavajiciBankaId.
    /// </summary>
    private NORSATIX.Isor.KartaZajisteni.Common.Partner vydavajiciBankaPartner = null;
    private Ciselniky.ZakladniCiselnikVydavajiciBanka vydavajiciBanka = null;

    #region properties
    [NORSATIX.Isor.Common.Data.MapColumn("ISACTIVE")]
    [NORSATIX.Isor.Common.Data.MandatoryProperty]
    // protected redefinice pro napojeni nekterych funkci Zajisteni
    new protected int IsActiveWrap { get { return base.IsActiveWrap; } set { base.IsActiveWrap = value; } }
    new public bool IsActive { get { return base.IsActive; } set { base.IsActive = value; } }

    /// <summary>
    /// The setter is protected and does not touch mIsChanged, so only the mapping layer or
    /// subclasses set the modification time.
    /// </summary>
    [NORSATIX.Isor.Common.Data.MapColumn("LASTMODIFIED")]
    new public DateTime LastModified { get { return base.LastModified; } protected set { base.LastModified = value; } }

    [NORSATIX.Isor.Common.Data.MapColumn("DATUM_UZAVRENI")]
    public DateTime? DatumUzavreni
    {
      get { return datumUzavreni; }
      set
      {
        // The short-circuit OR skips the comparison once the record is already changed. Assigning
        // a value equal to the current one leaves the flag as it was.
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejDateTimeNullable(value, datumUzavreni) != 0;
        datumUzavreni = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("DATUM_UKONCENI")]
    public DateTime? DatumUkonceni
    {
      get { return datumUkonceni; }
      set
      {
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejDateTimeNullable(value, datumUkonceni) != 0;
        datumUkonceni = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("PLATNOST_ZARUKY_DO")]
    public DateTime? PlatnostZarukyDo
    {
      get { return platnostZarukyDo; }
      set
      {
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejDateTimeNullable(value, platnostZarukyDo) != 0;
        platnostZarukyDo = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("CUST_RATING_VYSTAV_BANKY")]
    public string CustomerRatingVystavujiciBanky
    {
      get { return customerRatingVystavujiciBanky; }
      set
      {
        // Strings are compared with PorovnejStringy rather than ==, so equality follows that
        // helper's rules.
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejStringy(value, customerRatingVystavujiciBanky) != 0;
        customerRatingVystavujiciBanky = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("CASTKA")]
    public decimal? Castka
    {
      get { return castka; }
      set
      {
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejDecimalNullable(value, castka) != 0;
        castka = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("CASTKA_LIM_VYSTAV_BANKY")]
    public decimal? CastkaLimituVystavujiciBanky
    {
      get { return castkaLimituVystavujiciBanky; }
      set
      {
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejDecimalNullable(value, castkaLimituVystavujiciBanky) != 0;
        castkaLimituVystavujiciBanky = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("CASTKA_LIM_ZAV_ZEME_VYS_BANK")]
    public decimal? CastkaLimituZavazkuZemeVystavujiciBanky
    {
      get { return castkaLimituZavazkuZemeVystavujiciBanky; }
      set
      {
        mIsChanged = mIsChanged || NORSATIX.Isor.Common.Utils.HelperCommon.PorovnejDecimalNullable(value, castkaLimituZavazkuZemeVystavujiciBanky) != 0;
        castkaLimituZavazkuZemeVystavujiciBanky = value;
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("LIMIT_ZAVAZKU_VYSTAV_BANKY")]
    [NORSATIX.Isor.Common.Data.MandatoryProperty]
    protected int? LimitZavazkuVystavujiciBankyWrap { get { return limitZavazkuVystavujiciBankyId; } set { limitZavazkuVystavujiciBankyId = value; } }

    public bool? LimitZavazkuVystavujiciBanky
    {
      get
      {
        return NORSATIX.Isor.Common.Utils.HelperCommon.NullableIntToNullableBool(limitZavazkuVystavujiciBankyId);
      }
      set
      {
        // The comparison uses lifted bool? equality, so a change from null to false counts as a
        // change. The bool is then converted back to the stored int form.
        mIsChanged = mIsChanged || value != NORSATIX.Isor.Common.Utils.HelperCommon.NullableIntToNullableBool(limitZavazkuVystavujiciBankyId);
        limitZavazkuVystavujiciBankyId = NORSATIX.Isor.Common.Utils.HelperCommon.NullableBoolToNullableInt(value);
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("LIMIT_ZAVAZKU_ZEME_VYS_BANK")]
    protected int? LimitZavazkuZemeVystavujiciBankyWrap { get { return limitZavazkuZemeVystavujiciBankyId; } set { limitZavazkuZemeVystavujiciBankyId = value; } }

    public bool? LimitZavazkuZemeVystavujiciBanky

    {
      get
      {
        return NORSATIX.Isor.Common.Utils.HelperCommon.NullableIntToNullableBool(limitZavazkuZemeVystavujiciBankyId);
      }
      set
      {
        mIsChanged = mIsChanged || value != NORSATIX.Isor.Common.Utils.HelperCommon.NullableIntToNullableBool(limitZavazkuZemeVystavujiciBankyId);
        limitZavazkuZemeVystavujiciBankyId = NORSATIX.Isor.Common.Utils.HelperCommon.NullableBoolToNullableInt(value);
      }
    }

    [NORSATIX.Isor.Common.Data.MapColumn("MENA")]
    public int? MenaId
    {
      get { return menaId; }
      set
      {
        // The change check compares the raw incoming value before the sentinel mapping on the next
        // line.
        mIsChanged = mIsChanged || value != menaId;
        // The "not selected" sentinel cNotSelectedItemId is stored as null, so that value never
        // reaches the MENA column.
        menaId = value == cNotSelectedItemId ? null : value;
      }
    }
    public Ciselniky.Ciselnik_Mena Mena { get { return mena; } internal set { mena = value; } }

    [NORSATIX.Isor.Common.Data.MapColumn("TYP_BANKY")]
    public int? TypBankyId
    {
      get { return typBankyId; }
      set
      {
        mIsChanged = mIsChanged || value != typBankyId;
        // Unlike MenaId, the sentinel is kept here; Validate later clears it for the
        // bank-guarantee UI types.
        typBankyId = value;
      }
    }
    /// <summary>
    /// Read-only; assigned only in NactiZavisleObjekty when typBankyId has a value.
    /// </summary>
    public Ciselniky.Ciselnik_TypBanky TypBanky { get { return typBanky; } }

    [NORSATIX.Isor.Common.Data.MapColumn("VYDAVAJICI_BANKA_ID")]
    public long? VydavajiciBankaId
    {
      get { return vydavajiciBankaId; }
      // This setter updates mIsChanged, so changing only the issuing bank marks the
      // record as changed.
      set
      {
        mIsChanged = mIsChanged || value != vydavajiciBankaId;
        vydavajiciBankaId = value;
      }
    }

    public NORSATIX.Isor.KartaZajisteni.Common.Partner VydavajiciBankaPartner
    {
      get
      {
        // A lookup happens only when the bank type is Ostatni and an id is set. Otherwise the
        // cached value is returned, which may be null or may come from an earlier load.
        if (typBankyId.HasValue && typBankyId.Value == (int)NORSATIX.Isor.KartaZajisteni.Common.TypBanky.Ostatni && vydavajiciBankaId.HasValue)
        {
          // A refetch happens when nothing is cached or the id has changed since the last fetch,
          // so a new VydavajiciBankaId takes effect on the next read.
          if (ReferenceEquals(null, vydavajiciBankaPartner) || vydavajiciBankaPartner.Id != vydavajiciBankaId.Value)
          {
            vydavajiciBankaPartner = NORSATIX.Isor.KartaZajisteni.Common.SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, vydavajiciBankaId.Value, "KZ");
          }
        }

        return vydavajiciBankaPartner;
      }
    }

    public Ciselniky.ZakladniCiselnikVydavajiciBanka VydavajiciBanka
    {
      // Set only in NactiZavisleObjekty, and only for the two named bank types when the code-list
      // row loads.
      get { return vydavajiciBanka; }
    }
    #endregion

    public BankovniZaruka() : base() { }
    public BankovniZaruka(cz.belletix.db.DBLib db_dravidor, NORSATIX.Isor.Common.Data.DBLib_Wrapper db, string codeLanguage) : base(db_dravidor, db, codeLanguage) { }
    public BankovniZaruka(cz.belletix.db.DBLib db_dravidor, NORSATIX.Isor.Common.Data.DBLib_Wrapper db, string codeLanguage, long id) : base(db_dravidor, db, codeLanguage, id) { }
    public BankovniZaruka(cz.belletix.db.DBLib db_dravidor, NORSATIX.Isor.Common.Data.DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselniky.Ciselnik_Uloha.Uloha uloha) : base(db_dravidor, db, codeLanguage, id, userId, uloha) { }

    /// <summary>
    /// Builds a bank guarantee from an existing Zajisteni instance by delegating to the base copy
    /// constructor.
    /// </summary>
    internal BankovniZaruka(Zajisteni from) : base(from) { }


    // akce po nacteni objektu
    override protected void NactiZavisleObjekty()
    {
      // The base load runs first so the mapped ids and IsLoaded are populated before dependent
      // objects are resolved.
      base.NactiZavisleObjekty();

      if (!IsLoaded)
        return;

      if (menaId.HasValue)
      {
        // The load status of the currency code-list object is not checked, unlike the issuing-bank
        // lookups below.
        mena = new Ciselniky.Ciselnik_Mena(DbLibWrapper, CodeLanguage, menaId.Value);
      }

      // zavisleObjekty Bankovni zaruka
      if (typBankyId.HasValue)
      {
        typBanky = new Ciselniky.Ciselnik_TypBanky(DbLibWrapper, CodeLanguage, typBankyId.Value);

        // A bank type without an issuing-bank id marks the load as failed and returns before any
        // bank lookup.
        if (!vydavajiciBankaId.HasValue)
        {
          mLastError = new Exception("vydavajiciBankaId is not defined.");
          mIsLoaded = false;
          return;
        }

        switch ((NORSATIX.Isor.KartaZajisteni.Common.TypBanky)typBankyId.Value)
        {
          case NORSATIX.Isor.KartaZajisteni.Common.TypBanky.CeskaKomercniBankaAS:
          case NORSATIX.Isor.KartaZajisteni.Common.TypBanky.CeskaSporitelnaAS:
            Ciselniky.ZakladniCiselnikVydavajiciBanka vydavajiciBanka2;

            // The bank type selects the code list: CeskaSporitelnaAS reads Ciselnik_Banky_RBG and
            // CeskaKomercniBankaAS reads Ciselnik_Ceske_Banky. Both are held through their common
            // base ZakladniCiselnikVydavajiciBanka.
            if(typBankyId == (int)NORSATIX.Isor.KartaZajisteni.Common.TypBanky.CeskaSporitelnaAS)
            {
              vydavajiciBanka2 = new Ciselniky.Ciselnik_Banky_RBG(DbLibWrapper, CodeLanguage, vydavajiciBankaId.Value);
            }
            else
            {
              vydavajiciBanka2 = new Ciselniky.Ciselnik_Ceske_Banky(DbLibWrapper, CodeLanguage, vydavajiciBankaId.Value);
            }

            // Only a loaded row is kept. Otherwise vydavajiciBanka keeps its previous value, and
            // the error plus mIsLoaded = false signal the failure.
            if (vydavajiciBanka2.IsLoaded)
            {
              vydavajiciBanka = vydavajiciBanka2;
            }
            else
            {
              mLastError = new Exception(string.Format("VydavajiciBanka (Id={0}) is not loaded.", vydavajiciBankaId.Value));
              mIsLoaded = false;
            }
            break;

          case NORSATIX.Isor.KartaZajisteni.Common.TypBanky.Ostatni: // Jiná

            // The partner is fetched eagerly here. The lazy getter reuses it as long as the id
            // does not change.
            vydavajiciBankaPartner = NORSATIX.Isor.KartaZajisteni.Common.SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, vydavajiciBankaId.Value, "KZ");

            // This switch has no default branch, so any other bank-type value loads without an
            // issuing-bank lookup or error.
            if (ReferenceEquals(null, vydavajiciBankaPartner))
            {
              mLastError = new Exception(string.Format("VydavajiciBankaPartner (Id={0}) is not loaded.", vydavajiciBankaId.Value));
              mIsLoaded = false;
            }

            break;
        }
      }
      else
      {
        // Without a bank type, loading succeeds for the five bank-guarantee UI types; every other
        // TypZajisteniUI marks the load as failed.
        switch (TypZajisteniUI)                   // nemusi se to zobrazovat, nemusi to byt
        {
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka:                 // Bankovni zaruka
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_S:               // Bankovni zaruka - supervize
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_VB:              // Bankovni zaruka vybrané banky
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_N:               // Bankovni zaruka - nesmlouvave
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_Pripocet:        // Bankovní záruka - příipočet
            break;

          default:
            mLastError = new Exception("typBankyId is not defined.");
            mIsLoaded = false;
            break;
        }
      }
    }

    // validace objektu
    public override void Validate()
    {
      // Base validation runs first. This method only ever sets IsValid to false, so a failure
      // found by the base is preserved.
      base.Validate();

      // Only the explicit not-selected sentinel enters the check; other values are accepted here
      // without further validation.
      if (typBankyId == cNotSelectedItemId)
      {
        switch (TypZajisteniUI)                   // nemusi se to vyzadovat, nemusi to byt
        {
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka:                 // Bankovni zaruka
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_S:               // Bankovni zaruka - supervize
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_VB:              // Bankovni zaruka vybrané banky
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_N:               // Bankovni zaruka - nesmlouvave
          case NORSATIX.Isor.KartaZajisteni.Common.SkupinyZajisteni_Typy.BankovniZaruka_Pripocet:        // Bankovni zaruka - priipocet
            // Writing the field directly bypasses the TypBankyId setter, so this normalisation to
            // null does not mark the record changed.
            typBankyId = null;
            break;

          default:
            // Other UI types require a bank type, so the missing "Typ banky" is reported and the
            // object becomes invalid.
            AddMandatoryMemberNotDefinedToValidationInfo("Typ banky");
            IsValid = false;
            break;
        }
      }
    }
  }
}
