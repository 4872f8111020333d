using System;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Maps a state guarantee to ZARUKA_STATNI keyed by ID_ZAJISTENI; lists load from the
    /// ZARUKA_STATNI_VW view instead. Setters raise mIsChanged only when the value differs and
    /// never clear it, so one real edit stays recorded after later edits.
    /// </summary>
    [MapTable("ZARUKA_STATNI", "ID_ZAJISTENI")]
	[MapTableLoadList("ZARUKA_STATNI_VW", "ID_ZAJISTENI")]
	public class StatniZaruka : Zajisteni
	{
		#region Mapovane atributy

		private Nullable<DateTime> datumUzavreni;

		private Nullable<DateTime> datumUkonceni;

		private Nullable<DateTime> platnostZarukyDo;

		private Nullable<decimal> castkaLimituPoskytujiciZeme;

		private Nullable<decimal> castkaLimituStatemPodporovaneInstituce;

		/// <summary>
		/// Datum uzavreni zaruky.
		/// </summary>
		[MapColumn("DATUM_UZAVRENI")]
		public Nullable<DateTime> DatumUzavreni
		{
			get { return datumUzavreni; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, datumUzavreni) != 0;
				datumUzavreni = value;
			}
		}

		/// <summary>
		/// Datum ukonceni zaruky.
		/// </summary>
		[MapColumn("DATUM_UKONCENI")]
		public Nullable<DateTime> DatumUkonceni
		{
			get { return datumUkonceni; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, datumUkonceni) != 0;
				datumUkonceni = value;
			}
		}

		/// <summary>
		/// Platnost zaruky do.
		/// </summary>
		[MapColumn("PLATNOST_ZARUKY_DO")]
		public Nullable<DateTime> PlatnostZarukyDo
		{
			get { return platnostZarukyDo; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, platnostZarukyDo) != 0;
				platnostZarukyDo = value;
			}
		}

		/// <summary>
		/// Castka limitu zavazku poskytujici zeme.
		/// </summary>
		[MapColumn("CASTKA_LIMITU_POSKYT_ZEME")]
		public Nullable<decimal> CastkaLimituPoskytujiciZeme
		{
			get { return castkaLimituPoskytujiciZeme; }
			set
			{
				// The change test here is "!= 0", as in the date setters, so a change is
				// recorded whenever the comparer reports a difference between the new value
				// and the old one.
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDecimalNullable(value, castkaLimituPoskytujiciZeme) != 0;
				castkaLimituPoskytujiciZeme = value;
			}
		}

		/// <summary>
		/// Castka limitu zavazku vuci statem podporovane instituci.
		/// </summary>
		[MapColumn("CASTKA_LIM_ZAV_STAT_PODP_INS")]
		public Nullable<decimal> CastkaLimituStatemPodporovaneInstituce
		{
			get { return castkaLimituStatemPodporovaneInstituce; }
			set
			{
				// Same "!= 0" test as CastkaLimituPoskytujiciZeme, so any comparer difference
				// marks the record changed.
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDecimalNullable(value, castkaLimituStatemPodporovaneInstituce) != 0;
				castkaLimituStatemPodporovaneInstituce = value;
			}
		}

		#region LimitZavazkuPoskytujiciZeme

		/// <summary>
		/// Stored as a nullable int bit because the column is a number; the Boolean property below
		/// converts both ways, so null stays null.
		/// </summary>
		private Nullable<Int32> limitZavazkuPoskytujiciZeme;

		/// <summary>
		/// Hodnota v DB, zda jsou Zavazky poskytujici zeme uznatelne.
		/// Bit.
		/// </summary>
		[MapColumn("LIMIT_ZAVAZKU_POSKYT_ZEME")]
		[MandatoryProperty]
		protected Nullable<Int32> LimitZavazkuPoskytujiciZemeWrap
		{
			// The mapper reads and writes this wrapper directly, which bypasses change tracking;
			// only the Boolean setter marks the record changed.
			get { return limitZavazkuPoskytujiciZeme; }
			set { limitZavazkuPoskytujiciZeme = value; }
		}

		/// <summary>
		/// Zda jsou Zavazky poskytujici zeme uznatelne.
		/// </summary>
		public Nullable<Boolean> LimitZavazkuPoskytujiciZeme
		{
			get { return limitZavazkuPoskytujiciZeme.NullableIntToNullableBool(); }
			set
			{
				// Compares against the converted current value, so setting the same Boolean again
				// does not mark the record changed.
				this.mIsChanged = this.mIsChanged || value != limitZavazkuPoskytujiciZeme.NullableIntToNullableBool();
				limitZavazkuPoskytujiciZeme = value.NullableBoolToNullableInt();
			}
		}
		#endregion LimitZavazkuPoskytujiciZeme

		#region LimitZavazkuStatemPodporovaneInstituce

		private Nullable<Int32> limitZavazkuStatemPodporovaneInstituce;

		/// <summary>
		/// Hodnota v DB, zda Zavazky vuci statem podporovane instituci jsou uznatelne.
		/// Bit.
		/// </summary>
		[MapColumn("LIMIT_ZAV_STAT_PODPOR_INST")]
		protected Nullable<Int32> LimitZavazkuStatemPodporovaneInstituceWrap
		{
			get { return limitZavazkuStatemPodporovaneInstituce; }
			set { limitZavazkuStatemPodporovaneInstituce = value; }
		}
		public Nullable<Boolean> LimitZavazkuStatemPodporovaneInstituce
		{
			get { return limitZavazkuStatemPodporovaneInstituce.NullableIntToNullableBool(); }
			set
			{
				this.mIsChanged = this.mIsChanged || value != limitZavazkuStatemPodporovaneInstituce.NullableIntToNullableBool();
				limitZavazkuStatemPodporovaneInstituce = value.NullableBoolToNullableInt();
			}
		}
		#endregion LimitZavazkuStatemPodporovaneInstituce

		#region MenaLimituStatamPodporovaneInstituce

		private Nullable<Int32> menaLimituStatamPodporovaneInstituceId;

		/// <summary>
		/// Identifikace Ciselnik_Mena menaLimituStatamPodporovaneInstituce
		/// - Mena ((=< 50 %) or (=> 50 %) objemu zavazku vuci statem podporovane 
		/// instituci/zaruka poskytnuta formou
		/// kontrazaruky).
		/// </summary>
		[MapColumn("MENA_LIM_ZAV_STAT_PODP_INS")]
		public Nullable<Int32> MenaLimituStatamPodporovaneInstituceId
		{
			get { return menaLimituStatamPodporovaneInstituceId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != menaLimituStatamPodporovaneInstituceId;
				// -666 is turned into null before storing, but the change test above runs on the
				// raw value, so passing -666 when the field is already null still marks the record
				// changed.
				this.menaLimituStatamPodporovaneInstituceId = value == cNotSelectedItemId ? null : value;
			}
		}

		private Ciselniky.Ciselnik_Mena menaLimituStatamPodporovaneInstituce;

		/// <summary>
		/// Ciselnik_Mena menaLimituStatamPodporovaneInstituce
		/// - Mena ((=< 50 %) or (=> 50 %) objemu zavazku vuci statem podporovane 
		/// instituci/zaruka poskytnuta formou
		/// kontrazaruky).
		/// Pokud neni hodnota v DB, vraci null.
		/// </summary>
		public Ciselniky.Ciselnik_Mena MenaLimituStatamPodporovaneInstituce
		{
			get { return menaLimituStatamPodporovaneInstituce; }
		}

		#endregion MenaLimituStatamPodporovaneInstituce

		#region Mena

		private Nullable<Int32> menaId;

		/// <summary>
		/// Identifikace Ciselnik_Mena mena - Mena zaruky
		/// </summary>
		[MapColumn("MENA")]
		public Nullable<Int32> MenaId
		{
			get { return menaId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != menaId;
				// Same -666-to-null rule as the limit currency: the change test sees -666 while
				// the field stores null.
				this.menaId = value == cNotSelectedItemId ? null : value;
			}
		}

		private Ciselniky.Ciselnik_Mena mena;

		/// <summary>
		/// Ciselnik Mena 
		/// - Mena zaruky.
		/// Pokud neni hodnota v DB, vraci null.
		/// </summary>
		public Ciselnik_Mena Mena
		{
			get { return mena; }
			internal set { mena = value; }
		}

		#endregion Mena

		#region StatemPodporovanaInstituce

		private Nullable<Int64> statemPodporovanaInstituceId;

		/// <summary>
		/// Identifikace Partnera statemPodporovanaInstituce.
		/// </summary>
		[MapColumn("STATEM_PODPOR_INSTITUCE_ID")]
		public Nullable<Int64> StatemPodporovanaInstituceId
		{
			get { return statemPodporovanaInstituceId; }
			// Like the other id setters, this one marks the record changed when the id differs.
			set
			{
				this.mIsChanged = this.mIsChanged || value != statemPodporovanaInstituceId;
				statemPodporovanaInstituceId = value;
			}
		}

		private KartaZajisteni.Common.Partner statemPodporovanaInstituce;

		/// <summary>
		/// Partner statemPodporovanaInstituce nacteny ze Subjektoveho adresare
		/// pomoci parametru StatemPodporovanaInstituceId.
		/// Pokud neni hodnota v DB, vraci null.
		/// </summary>
		public KartaZajisteni.Common.Partner StatemPodporovanaInstituce
		{
			get 
			{
				// With no id, the getter returns whatever partner was cached before and does not
				// clear it.
				if (StatemPodporovanaInstituceId.HasValue)
				{
					// The partner is fetched again only when nothing is cached or the cached Id no
					// longer matches, so changing the id forces one lookup on the next read.
					if (System.Object.ReferenceEquals(null, statemPodporovanaInstituce)
					    || statemPodporovanaInstituce.Id != StatemPodporovanaInstituceId.Value)
					{
						statemPodporovanaInstituce = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, StatemPodporovanaInstituceId.Value, "KZ");
					}
				}
				return statemPodporovanaInstituce; 
			}
		}

		#endregion StatemPodporovanaInstituce
	
		#region TypRucitele

		private Nullable<Int32> typRuciteleId;

		/// <summary>
		/// Identifikace Ciselnik_TypRucitele typRucitele - Ruci stat, Banka nebo 
		/// Statni podporovana instituce.
		/// </summary>
		[MapColumn("TYP_RUCITELE")]
		public Nullable<Int32> TypRuciteleId
		{
			get { return typRuciteleId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != typRuciteleId;
				this.typRuciteleId = value;
			}
		}

		private Ciselniky.Ciselnik_TypRucitele typRucitele;

		/// <summary>
		/// Ciselnik Ciselnik_TypRucitele
		/// - Ruci stat, 
		/// Banka nebo 
		/// Statni podporovana instituce.
		/// Pokud neni hodnota v DB, vraci null.
		/// </summary>
		public Ciselnik_TypRucitele TypRucitele
		{
			get { return typRucitele; }
		}
		#endregion TypRucitele

		#region Zeme

		private String zeme;

		/// <summary>
		/// Zeme poskytnuti zaruky: zeme ruciteli, 
		/// statu kterym je statni podporovana instituce pod jejich
		/// prime nebo nepouzitelne statni zaruce nebo instituci ocenene Export 
		/// Credit
		/// Agenturou (identifikace kodem ISO 3166).
		/// </summary>
		[MapColumn("ZEME")]
		public String Zeme
		{
			get { return zeme; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejStringy(value, zeme) != 0;
				zeme = value;
			}
		}
		#endregion Zeme

		#region Rucitel

		private Nullable<Int64> rucitelId;

		/// <summary>
		/// Identifikace Partnera ruciteleId.
		/// </summary>
		[MapColumn("ID_RUCITEL_PARTNER")]
		public Nullable<Int64> RucitelId
		{
			get { return rucitelId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != rucitelId;
				rucitelId = value;
			}
		}

		private KartaZajisteni.Common.Partner rucitel;

		/// <summary>
		/// Partner ruciteleId nacteny ze Subjektoveho adresare
		/// pomoci parametru RucitelId.
		/// </summary>
		public KartaZajisteni.Common.Partner Rucitel
		{
			get 
			{
				// Same lazy lookup as StatemPodporovanaInstituce: with no id, the old cached
				// partner is returned.
				if (rucitelId.HasValue)
				{
					if (System.Object.ReferenceEquals(null, rucitel) 
						|| rucitel.Id != rucitelId.Value)
					{
						rucitel = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, rucitelId.Value, "KZ");
					}
				}
				return rucitel; 
			}
		}

		#endregion Rucitel

		#region Zakon

		private String zakon;

		[MapColumn("ZAKON")]
		public String Zakon
		{
			get { return zakon; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejStringy(value, zakon) != 0;
				zakon = value;
			}
		}
		#endregion Zakon

		#region ActivePartner

		/// <summary>
		/// Hides the base member so the ISACTIVE column mapping attaches to this table; both
		/// accessors still use the base state.
		/// </summary>
		[MapColumn("ISACTIVE")]
		[MandatoryProperty]
		protected new int IsActiveWrap
		{
			get { return base.IsActiveWrap; }
			set { base.IsActiveWrap = value; }
		}

		public new bool IsActive
		{
			get { return base.IsActive; }
			set { base.IsActive = value; }
		}

		/// <summary>
		/// Re-declared so LASTMODIFIED maps on this table; the setter stays protected so only the
		/// mapper and subclasses set it.
		/// </summary>
		[MapColumn("LASTMODIFIED")]
		public new DateTime LastModified
		{
			get { return base.LastModified; }
			protected set { base.LastModified = value; }
		}

		#endregion ActivePartner

		#endregion Mapovane atributy

		#region Konstruktory

		/// <summary>
		/// Prazdny konstruktor.
		/// </summary>
		public StatniZaruka() 
			: base()
		{
		}

		/// <summary>
		/// Inicializuje objekt predanym pripojenim do DB.
		/// </summary>
		/// <param name="db_dravidor">DBLib pripojeni do DB DRAVIDOR</param>
		/// <param name="db">Pripojeni do DB.</param>
		/// <param name="codeLanguage">Kod jazyka.</param>
		public StatniZaruka(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
			: base(db_dravidor, db, codeLanguage)
		{
		}

		/// <summary>
		/// Inicializuje objekt predanym pripojenim do DB a nacte jej z DB.
		/// </summary>
		/// <param name="db_dravidor">DBLib pripojeni do DB DRAVIDOR</param>
		/// <param name="db">Pripojeni do DB.</param>
		/// <param name="codeLanguage">Kod jazyka.</param>
		/// <param name="id">Id objektu.</param>
		/// <exception cref="System.Exception">Je-li objekt nenalezen.</exception>
		public StatniZaruka(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
			: base(db_dravidor, db, codeLanguage, id)
		{
		}

		/// <summary>
		/// Inicializuje objekt predanym pripojenim do DB a nacte jej z DB.
		/// </summary>
		/// <param name="db_dravidor">DBLib pripojeni do DB DRAVIDOR</param>
		/// <param name="db">Pripojeni do DB.</param>
		/// <param name="codeLanguage">Kod jazyka.</param>
		/// <param name="id">Id objektu.</param>
		/// <param name="userId">Aktualni uzivatel - ciselnikova hodnota ciselniku 
		/// Ciselnik_UserIS - ID v DB.</param>
		/// <param name="uloha">Uloha, ke ktere je KZ priradena.</param>
		/// <exception cref="System.Exception">Je-li objekt nenalezen.</exception>
		public StatniZaruka(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId,
			Ciselnik_Uloha.Uloha uloha)
			: base(db_dravidor, db, codeLanguage, id, userId, uloha)
		{
		}

		/// <summary>
		/// Builds a state guarantee from an existing Zajisteni through the base copy constructor.
		/// </summary>
		internal StatniZaruka(Zajisteni from) : base(from)
		{
		}
		#endregion Konstruktory

		/// <summary>
		/// Nacte externi, tj. nesouvisejici s objektem, objekty, ktere jsou loadable.
		/// Zajisti tak, ze je objekt v konzistentnim stavu.
		/// Externi objekty spravovane objektem: ciselnikove hodnoty, objekty, 
		/// ktere odkazuji kod jejich parametru
		/// Nastavi IsLoaded.
		/// Predpoklada take nacteni v derivovanych trid, tj. volani
		/// derivovane metody se provadi v patricnem bode volani bazove metody.
		/// </summary>
		protected override void NactiZavisleObjekty()
		{
			// The base loads first and may clear mIsLoaded; code-list values are loaded only after
			// a successful base load.
			base.NactiZavisleObjekty();
			if (!mIsLoaded)
			{
				return;
			}

			// Zpracovani ciselnikovych hodnot.

			// Ciselnik Mena
			if (menaId != null)
			{
				mena = NactiCiselnikovouHodnotu<Ciselnik_Mena>((long?)menaId, "Mena");
				if (Object.ReferenceEquals(null, mena))
				{
					mLastError = new Exception(string.Format("Mena (Id={0}) is not loaded.", menaId.Value));
					mIsLoaded = false;
				}
			}

			// Ciselnik Mena limitu statem podporovane instituce
			if (menaLimituStatamPodporovaneInstituceId != null)
			{
				menaLimituStatamPodporovaneInstituce = NactiCiselnikovouHodnotu<Ciselnik_Mena>((long?)menaLimituStatamPodporovaneInstituceId, "MenaLimituStatamPodporovaneInstituce");
			}

			// Ciselnik TypRucitele
			if (typRuciteleId != null)
			{
				typRucitele = NactiCiselnikovouHodnotu<Ciselnik_TypRucitele>((long?)typRuciteleId, "TypRucitele");
			}
		}


		/// <summary>
		/// Overi platnost objektu ovzene udajemi v nem.
		/// Nastavi IsValid.
		/// </summary>
		public override void Validate()
		{
			base.Validate();

			// Code-list checks run only when the base validation passed, so one failure is
			// reported without further checks.
			if (!IsValid.Value)
			{
				return;
			}

			IsValid = ValidujCiselniky();
		}

		private Boolean ValidujCiselniky()
		{
			Boolean ok = true;

			// LimitZavazkuPoskytujiciZeme is marked mandatory, and .Value is read here with no
			// null check.
			Ciselnik_AnoNe limitZavazkuPoskytujiciZeme = NactiCiselnikovouHodnotu<Ciselnik_AnoNe>(
				(Ciselnik_AnoNe.GetId(LimitZavazkuPoskytujiciZeme.Value)), "LimitZavazkuPoskytujiciZeme");

			// The value is checked through IsLoaded rather than a null test.
			if (!limitZavazkuPoskytujiciZeme.IsLoaded)
			{
				AddToValidationInfo("Id ({0}) LimitZavazkuPoskytujiciZeme není v číselníku 'Ano_Ne'", Ciselnik_AnoNe.GetId(LimitZavazkuPoskytujiciZeme.Value));
				ok = false;
			}

			return ok;
		}
	}
}
