using System;
using System.Collections.Generic;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Maps insurance collateral to POJISTENI keyed by ID_ZAJISTENI; lists load from the
    /// POJISTENI_VW view.
    /// </summary>
    [MapTable("POJISTENI", "ID_ZAJISTENI")]
	[MapTableLoadList("POJISTENI_VW", "ID_ZAJISTENI")]
    public class Pojisteni : Zajisteni
	{
		#region Mapovane atributy

		private Nullable<decimal> castkaPojisteni;

		private string cisloPojistneSmlouvy;

		private Nullable<DateTime> datumUzavreni;

		private Nullable<DateTime> datumUkonceni;

		/// <summary>
		/// Castka pojisteni.
		/// </summary>
		[MapColumn("CASTKA_POJISTENI")]
		[MandatoryProperty]
		public Nullable<decimal> CastkaPojisteni
		{
			get { return castkaPojisteni; }
			set
			{
				// Any non-zero comparer result marks the record changed.
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDecimalNullable(value, castkaPojisteni) != 0;
				castkaPojisteni = value;
			}
		}

		/// <summary>
		/// Cislo pojistne smlouvy.
		/// </summary>
		[MapColumn("CISLO_POJ_SMLOUVY")]
		[MandatoryProperty]
		public string CisloPojistneSmlouvy
		{
			get { return cisloPojistneSmlouvy; }
			set
			{
				// Plain string equality, so null and "" count as different here, unlike setters
				// that use PorovnejStringy.
				this.mIsChanged = this.mIsChanged || value != cisloPojistneSmlouvy;
				cisloPojistneSmlouvy = value;
			}
		}

		/// <summary>
		/// Datum uzavreni pojisteni.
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
		/// Datum ukonceni pojisteni.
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

		#region MenaPojisteni

		private Nullable<Int32> menaPojisteniId;

		/// <summary>
		/// Identifikace Ciselnik_Mena menaPojisteni - Mena pojisteni.
		/// </summary>
		[MandatoryProperty]
		[MapColumn("MENA_POJISTENI")]
		public Nullable<Int32> MenaPojisteniId
		{
			get { return menaPojisteniId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != menaPojisteniId;
				this.menaPojisteniId = value;
			}
		}

		private Ciselniky.Ciselnik_Mena menaPojisteni;

		/// <summary>
		/// Ciselnik Mena menaPojisteni
		/// - Mena pojisteni.
		/// </summary>
		public Ciselnik_Mena MenaPojisteni
		{
			get { return menaPojisteni; }
		}

		#endregion MenaPojisteni

		#region Pojistovna

		private Nullable<Int32> pojistovnaId;

		/// <summary>
		/// Identifikace Ciselnik_Pojistovny 
		/// pojistovna - Nazev pojistovny.
		/// </summary>
		[MandatoryProperty]
		[MapColumn("NAZEV_POJISTOVNY")]
		public Nullable<Int32> PojistovnaId
		{
			get { return pojistovnaId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != pojistovnaId;
				pojistovnaId = value;
			}
		}

		private Ciselniky.Ciselnik_Pojistovny pojistovna;

		/// <summary>
		/// Ciselnik Ciselnik_Pojistovny
		/// pojistovna - Nazev pojistovny.
		/// </summary>
		public Ciselnik_Pojistovny Pojistovna
		{
			get { return pojistovna; }
		}

		#endregion Pojistovna

		#region Pojisteny

		private Nullable<Int64> pojistenyId;

		/// <summary>
		/// Identifikace Partnera pojistne.
		/// </summary>
		[MandatoryProperty]
		[MapColumn("ID_POJISTENEHO_PARTNER")]
		public Nullable<Int64> PojistenyId
		{
			get { return pojistenyId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != pojistenyId;
				pojistenyId = value;
			}
		}

		private KartaZajisteni.Common.Partner pojisteny;

		/// <summary>
		/// Partner pojistne nacteny ze Subjektoveho adresare.
		/// </summary>
		public KartaZajisteni.Common.Partner Pojisteny
		{
			get
			{
				if (pojistenyId.HasValue)
				{
					if (System.Object.ReferenceEquals(null, pojisteny)
						|| pojisteny.Id != pojistenyId.Value)
					{
						pojisteny = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, pojistenyId.Value, "KZ");
					}
				}
				return pojisteny;
			}
		}

		#endregion Pojisteny

		private string popisObjektuPojisteni;

		private string typPojisteni;

		private Nullable<DateTime> pojistnePrvniPlatba;

		private Nullable<DateTime> pojistnePlatnostDo;

		/// <summary>
		/// Popis objektu pojisteni.
		/// </summary>
		[MapColumn("POPIS_OBJ_POJISTENI")]
		public string PopisObjektuPojisteni
		{
			get { return popisObjektuPojisteni; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejStringy(value, popisObjektuPojisteni) != 0;
				popisObjektuPojisteni = value;
			}
		}

		/// <summary>
		/// Typ pojisteni.
		/// </summary>
		[MapColumn("TYP_POJISTENI")]
		public string TypPojisteni
		{
			get { return typPojisteni; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejStringy(value, typPojisteni) != 0;
				typPojisteni = value;
			}
		}

		/// <summary>
		/// Datum prvni platby pojistneho.
		/// </summary>
		[MapColumn("POJISTNE_PRVNI_PLATBA")]
		public Nullable<DateTime> PojistnePrvniPlatba
		{
			get { return pojistnePrvniPlatba; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, pojistnePrvniPlatba) != 0;
				pojistnePrvniPlatba = value;
			}
		}

		/// <summary>
		/// Platnost pojistneho do.
		/// </summary>
		[MapColumn("POJISTNE_PLATNOST_DO")]
		public Nullable<DateTime> PojistnePlatnostDo
		{
			get { return pojistnePlatnostDo; }
			set
			{
				this.mIsChanged = this.mIsChanged || HelperCommon.PorovnejDateTimeNullable(value, pojistnePlatnostDo) != 0;
				pojistnePlatnostDo = value;
			}
		}

		#region PojistnePeriodicita

		private Nullable<Int32> pojistnePeriodicitaId;

		/// <summary>
		/// Identifikace Ciselnik_PojistnePeriodicita 
		/// pojistnePeriodicita - Periodicita pojistneho.
		/// </summary>
		[MapColumn("POJISTNE_PERIODICITA")]
		public Nullable<Int32> PojistnePeriodicitaId
		{
			get { return pojistnePeriodicitaId; }
			set
			{
				this.mIsChanged = this.mIsChanged || value != pojistnePeriodicitaId;
				pojistnePeriodicitaId = value;
			}
		}

		private Ciselniky.Ciselnik_PojistnePeriodicita pojistnePeriodicita;

		/// <summary>
		/// Ciselnik Ciselnik_PojistnePeriodicita
		/// pojistnePeriodicita
		/// - Periodicita pojistneho.
		/// Pokud neni hodnota v DB, vraci null.
		/// </summary>
		public Ciselnik_PojistnePeriodicita PojistnePeriodicita
		{
			get { return pojistnePeriodicita; }
		}
		#endregion PojistnePeriodicita

		#region Pojistne

	    private List<Data.BaselII.Pojistne> pojistneItems;
	    public List<Data.BaselII.Pojistne> PojistneItems
	    {
	        // Created on first read, so callers never get null even if the setter stored null.
	        get { return pojistneItems ?? (pojistneItems = new List<Data.BaselII.Pojistne>()); }
	        set { pojistneItems = value; }
	    }

	    #endregion Pojistne

		#region ActivePartner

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

		[MapColumn("LASTMODIFIED")]
		public new DateTime LastModified
		{
			get { return base.LastModified; }
			protected set { base.LastModified = value; }
		}

		#endregion ActivePartner

		#endregion Mapovane atributy

		/// <summary>
		/// Flag pro uchovani stavu o tom, zda ukladat jen data KZ z obrazovek pojisteni, nebo take kompletni kolekci rizik pojisteni.
		/// </summary>
	    public bool IsSavingOnly { get; set; }

		#region Konstruktory

        /// <summary>
        /// Prazdny konstruktor.
        /// </summary>
        public Pojisteni() 
		{
		}

        /// <summary>
		/// Inicializuje objekt predanym pripojenim do DB.
		/// </summary>
        /// <param name="db_dravidor">DBLib pripojeni do DB DRAVIDOR</param>
        /// <param name="db">Pripojeni do DB.</param>
        /// <param name="codeLanguage">Kod jazyka.</param>
		public Pojisteni(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) :
			base(db_dravidor, db, codeLanguage)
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
		public Pojisteni(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id) :
			base(db_dravidor, db, codeLanguage, id)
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
		public Pojisteni(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId,
			Ciselnik_Uloha.Uloha uloha) :
			base(db_dravidor, db, codeLanguage, id, userId, uloha)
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
			base.NactiZavisleObjekty();
			if (!mIsLoaded)
			{
				return;
			}

			// Zpracovani ciselnikovych hodnot.

			// Ciselnik Mena
			menaPojisteni = NactiCiselnikovouHodnotu<Ciselnik_Mena>((long?)menaPojisteniId, "Mena");
			// A currency that does not resolve ends the load early without clearing mIsLoaded or
			// setting mLastError, and insurer, premium frequency and insured party then stay
			// unloaded.
			if (Object.ReferenceEquals(null, menaPojisteni))
			{
				return;
			}

			// Pojistovna
			{
				// Same early return as the currency: an unresolved insurer skips the remaining
				// steps and leaves mIsLoaded true.
				pojistovna = NactiCiselnikovouHodnotu<Ciselnik_Pojistovny>((long?)pojistovnaId, "Pojistovna");
				if (Object.ReferenceEquals(null, pojistovna))
				{
					return;
				}
			}

			// Periodicita pojistneho
			{
				// Premium frequency is optional; with no id the cached value is left as it is.
				if (pojistnePeriodicitaId.HasValue)
				{
					pojistnePeriodicita 
						= NactiCiselnikovouHodnotu<Ciselnik_PojistnePeriodicita>((long?)pojistnePeriodicitaId, "Periodicita");
				}
			}

			// Pojisteny
			{
				// The insured party is mandatory: a missing id or a failed lookup marks the object
				// not loaded and records the reason.
				if (pojistenyId.HasValue)
				{
					pojisteny = SubjectDirectoryAdapter.GetPartnerByIdPartner(DRAVIDOR, pojistenyId.Value, "KZ");
					if (Object.ReferenceEquals(null, pojisteny))
					{
						mLastError = new Exception(
							string.Format("Pojisteny (Id={0}) is not loaded.", pojistenyId.Value));
						mIsLoaded = false;
					}
				}
				else
				{
					mLastError = new Exception("Id of Pojisteny is not defined.");
					mIsLoaded = false;
				}
			}
		}

		/// <summary>
		/// Overi platnost objektu ovzene udajemi v nem.
		/// Nastavi IsValid.
		/// </summary>
		public override void Validate()
		{
			base.Validate();
		}

		/// <summary>
		/// Ulozi vztahy k jinym objektum. Volana v metode Save.
		/// </summary>
		/// <param name="userId">Id aktualne prihlaseneho uzivatele.</param>
		/// <returns>true, pokud nedojde k chybe, jinak false.</returns>
        protected override bool SaveRelations(long userId)
		{
            if (!base.SaveRelations(userId))
            {
                return false;
            }

            // When IsSavingOnly is set, the items already in PojistneItems are saved unchanged and
            // none are copied from the old collateral.
            if (!this.IsSavingOnly)
            {
                // When the record came from an older collateral, its premium items are reloaded
                // from the old id and take the place of the in-memory list.
                if (this.IdZajisteniOld != null)
                {
                    this.PojistneItems = Data.BaselII.Pojistne.GetAll((long)this.IdZajisteniOld);
                    //musi se vynulovat a vytvorit nove kvuli stejnym Id
                    this.PojistneItems.ForEach(p => p.IdPojistne = null);
                }
            }
            // All items are pointed at this collateral's Id before saving, both the copied ones
            // and the ones already in the list.
            PojistneItems.ForEach(p => p.ZajisteniId = this.Id);
            Data.BaselII.Pojistne.Save(this.DB, this.PojistneItems);  
			// Returns the validation result instead of true, so a save whose relations were
			// written can still report failure when IsValid is false.
			return this.IsValid.Value;
		}   
	}
}
