/*
 * Maps one SMENKA_DETAIL row: the guarantor partner id, a limit amount, a yes/no flag stored as an
 * integer, and a currency id with its code. Each public setter raises mIsChanged when the value
 * differs, and once raised it stays raised. After the base load, NactiZavisleObjekty looks up the
 * currency code and the guarantor partner, and marks the object unloaded when no guarantor is
 * found. The clones copy the mapped backing fields onto a new instance. DejPopisZmen uses
 * reflection over the mapped columns to build a readable list of differences between an old and a
 * new instance.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
	/// <summary>
	/// Clas representing SMENKA_DETAIL as object.
	/// </summary>
    [MapTableLoadList(IdColumn = "ID_SMENKA_DETAIL", Name = "SMENKA_DETAIL")]
    [MapTable(IdColumnName = "ID_SMENKA_DETAIL", TableName = "SMENKA_DETAIL")]
    public class SmenkaDetail : KZ_ZakladniEntitaSimple
    {
        #region Properties
        /// <summary>
        /// ID_ZAJISTENI: Id_Zajisteni
        /// </summary>
        [MandatoryProperty]
        [MapColumn(ColumnName = "ID_ZAJISTENI")]
        public Int64 IdZajisteni { get; set; }

        #region Avalista
        /// <summary>
        /// ID_AVALISTA_PARTNER: Id_Avalista_Partner
        /// </summary>
        private Int64? avalistaId = null;
        
        /// <summary>
        /// ID_AVALISTA_PARTNER: Id_Avalista_Partner
        /// </summary>
        [MandatoryProperty]
        [MapColumn(ColumnName = "ID_AVALISTA_PARTNER")]
        public Int64? AvalistaId
        {
            get
            {
                return avalistaId;
            }
            set
            {
                // Once mIsChanged is true it stays true. Otherwise it becomes true only when the
                // new id differs from the stored one, so assigning the same id again leaves the
                // object unchanged.
                mIsChanged = mIsChanged ? mIsChanged : value != avalistaId;
                avalistaId = value;
            }
        }

        /// <summary>
        /// Partner Avalista
        /// </summary>
        NORSATIX.Isor.KartaZajisteni.Common.Partner avalista = null;
        
        /// <summary>
        /// Partner Avalista
        /// </summary>
        public NORSATIX.Isor.KartaZajisteni.Common.Partner Avalista
        {
            get
            {
                
                if(avalistaId != null)
                {
                    // The partner is fetched lazily and cached. It is fetched again when the
                    // cached partner's Id no longer matches avalistaId, for example after
                    // AvalistaId changes from 5 to 7. When avalistaId is null, whatever partner is
                    // cached is returned as is.
                    if(object.ReferenceEquals(null, avalista) || avalista.Id != avalistaId)
                        avalista = NORSATIX.Isor.KartaZajisteni.Common.SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, (long)avalistaId, "KZ");
                }

                return avalista;
            }
        }
        #endregion
        
        /// <summary>
        /// CASTKA_LIMITU: Castka_Limitu
        /// </summary>
        private Decimal? castkaLimitu = null;
        
        /// <summary>
        /// CASTKA_LIMITU: Castka_Limitu
        /// </summary>
        [MapColumn(ColumnName = "CASTKA_LIMITU")]
        public Decimal? CastkaLimitu
        {
            get
            {
                return castkaLimitu;
            }
            set
            {
                // Uses the same sticky change rule as AvalistaId. Null and a value count as
                // different.
                mIsChanged = mIsChanged ? mIsChanged : value != castkaLimitu;
                castkaLimitu = value;
            }
        }

        #region LimitZavazkuAvalisty
        /// <summary>
        /// LIMIT_ZAVAZKU_AVALISTY: Limit_zavazku_avalisty (1. ano, 0. ne)
        /// </summary>
		private Int32? limitZavazkuAvalisty = null;

        /// <summary>
        /// LIMIT_ZAVAZKU_AVALISTY: Limit_zavazku_avalisty (1. ano, 0. ne)
        /// </summary>
        [MapColumn(ColumnName = "LIMIT_ZAVAZKU_AVALISTY")]
        protected Int32? LimitZavazkuAvalistyWrap
        {
            get
            {
				return limitZavazkuAvalisty;
            }
            set
            {
				// Writes through this wrapper never touch mIsChanged. Only the Boolean property
				// below records changes to this column.
				limitZavazkuAvalisty = value;
            }
        }

        /// <summary>
        /// LIMIT_ZAVAZKU_AVALISTY: Limit_zavazku_avalisty (1. ano, 0. ne)
        /// </summary>
		public Boolean? LimitZavazkuAvalisty
        {
            get
            {
                // The column holds an Int32, which HelperCommon converts to and from Boolean?.
                return HelperCommon.NullableIntToNullableBool(limitZavazkuAvalisty);
            }
            set
            {
                // The change check compares the values as Boolean? before the new value is stored
                // back as Int32.
                mIsChanged = mIsChanged ? mIsChanged : value != HelperCommon.NullableIntToNullableBool(limitZavazkuAvalisty);
				limitZavazkuAvalisty = HelperCommon.NullableBoolToNullableInt(value);
			}
        }
        #endregion
        
        #region Mena
        /// <summary>
        /// MENA: Mena
        /// </summary>
		private Int32? mena = null;
        
        /// <summary>
        /// MENA: Mena
        /// </summary>
        [MapColumn(ColumnName = "MENA")]
        public Int32? Mena
        {
            get
            {
                return mena;
            }
            set
            {
                mIsChanged = mIsChanged ? mIsChanged : value != mena;
				// The change check runs on the raw value. Only after it does cNotSelectedItemId
				// turn into null, so the placeholder selection is stored as no currency.
				mena = value == cNotSelectedItemId ? null : value;
            }
        }

		private string menaKod = null;
		public string MenaKod
		{
			get { return menaKod; }
			// Set only by NactiZavisleObjekty from the currency table, so assigning Mena does not
			// update this code until the object is loaded again.
			internal set { menaKod = value; }
		}
        #endregion
        #endregion

        #region Constructors
        /// <summary>
        /// Simple constructor
        /// </summary>
        public SmenkaDetail()
            : base()
        {

        }

        /// <summary>
        /// Instance constructor
        /// </summary>
        /// <param name="db_dravidor">DRAVIDOR connection</param>
        /// <param name="db">DB wrapper instance</param>
        /// <param name="codeLanguage">Code language</param>
        public SmenkaDetail(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {

        }

        /// <summary>
        /// Instance constructor
        /// </summary>
        /// <param name="db_dravidor">DRAVIDOR connection</param>
        /// <param name="db">DB wrapper instance</param>
        /// <param name="codeLanguage">Code language</param>
        /// <param name="id">ID</param>
        public SmenkaDetail(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {

        }

        /// <summary>
        /// Copy constructor for Clone()
        /// </summary>
        /// <param name="from">Source instance</param>
        SmenkaDetail(SmenkaDetail from)
            : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage)
        {
            // The copy shares the source's DRAVIDOR connection, wrapper and language.
            CopyProperties(from);
        }

        /// <summary>
        /// Rozšířený copy konstruktor pro Clone(DbLibWrapper)
        /// </summary>
        /// <param name="from">Source instance</param>
        /// <param name="DbLibWrapper">Nový DBLilWrapper</param>
        SmenkaDetail(SmenkaDetail from, DBLib_Wrapper DbLibWrapper)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage)
        {
            // Same as the plain copy, except the copy works against the wrapper that is passed in.
            CopyProperties(from);
        }

        /// <summary>
        /// Assigns the backing fields directly, so no setter runs and the copy does not raise
        /// mIsChanged. The cached partner and currency code are not copied, so Avalista fetches the
        /// partner on first access.
        /// </summary>
        void CopyProperties(SmenkaDetail from)
        {
            avalistaId = from.avalistaId;
            castkaLimitu = from.castkaLimitu;
            limitZavazkuAvalisty = from.limitZavazkuAvalisty;
            mena = from.mena;
        }

        #endregion

        #region Methods   

        #region Load

        /// <summary>
        /// Načtení závislosti
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            // The base load runs first. If it failed, the dependent lookups are skipped.
            base.NactiZavisleObjekty();

            if (!IsLoaded)
                return;

            if(mena != null)
            {
                // Loads the currency list item by the stored id, using this object's wrapper and
                // language. Its Kod becomes MenaKod.
                Ciselnik_Mena m = new NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Mena(DbLibWrapper, CodeLanguage, (Int64)mena);
                if(m != null)
                {
                    this.menaKod = m.Kod;
                }
            }

            // The guarantor is required. A missing id or a partner that cannot be found sets
            // mLastError and clears mIsLoaded, so the detail stays loaded only when its guarantor
            // partner was found.
            if(AvalistaId != null)
            {
				avalista = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, (long)avalistaId, "KZ");

                if(object.ReferenceEquals(null, avalista))
                {
                    mLastError = new Exception(string.Format("Avalista (Id={0}) is not loaded.", avalistaId));
                    mIsLoaded = false;
                    return;
                }
            }
            else
            {
                mLastError = new Exception("(Avalista is not defined.");
                mIsLoaded = false;
            }
        }
        #endregion

        #region Save
		/// <summary>
		/// Both Save overloads write to the single mapped table with the flag set to true. This one
		/// passes user id 0.
		/// </summary>
		public override long Save()
		{
			return this.SaveToSingleTable(true, 0);
		}
		
        public override long Save(long iDUser)
        {
            return this.SaveToSingleTable(true, iDUser);
        }

        /// <summary>
        /// Provedení validace objektu. Pokud není zadán avalista nebo zajištění, předává se validaci IdZajisteni zvlášť.
        /// </summary>
        public override void Validate()
        {
            // A zero IdZajisteni counts as unset here, just like a null AvalistaId. In either case
            // the base overload receives a list naming IdZajisteni. Otherwise full validation
            // runs.
            if (AvalistaId == null || IdZajisteni == 0)
            {
                base.Validate(new List<string>() { "IdZajisteni"});
                return;
            }

            base.Validate();
        }
        #endregion
        
        /// <summary>
        /// Vytvoření kopie,  změnit databáze
        /// </summary>
        /// <returns></returns>
        public SmenkaDetail Clone(DBLib_Wrapper dbLibWrapper)
        {
            // Use this when the copy must work through a different database wrapper.
            SmenkaDetail copy = new SmenkaDetail(this, dbLibWrapper);
            return copy;
        }

        /// <summary>
        /// Vytvoření kopie objektu SmenkaDetail
        /// </summary>
        /// <returns></returns>
        public SmenkaDetail Clone()
        {
            SmenkaDetail copy = new SmenkaDetail(this);
            return copy;
        }

        /// <summary>
        /// Deactivates the record instead of deleting it.
        /// </summary>
        public bool Zneplatnit()
        {
            bool result = false;

            this.IsActive = false;
            // IsActive is set to false before the save and stays false on the instance even if the
            // save returns 0 or less. The method reports success only when the returned id is
            // positive.
            result = this.SaveToSingleTable() > 0;

            return result;
        }

        /// <summary>
        /// Zjisti, zda se nejedna o atribut, ktery je treba v rozdilech porovnavat
        /// </summary>
        /// <param name="str">nazev atributu</param>
        /// <returns>true, pokud se jedna o nerelevantni atribut, jinak false</returns>
        private Boolean JeVNeporovnavanych(String str)
        {
            // These columns are left out of the change text. The guarantor id column is handled
            // separately through a synthetic key in DejPopisZmen. PorovnejStringy returns 0 for a
            // match.
            if (0 == HelperCommon.PorovnejStringy(str, "LASTMODIFIED")
                || 0 == HelperCommon.PorovnejStringy(str, "ISACTIVE")
                || 0 == HelperCommon.PorovnejStringy(str, "ID_ZAJISTENI")
                || 0 == HelperCommon.PorovnejStringy(str, "ID_AVALISTA_PARTNER"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Metoda porovna dve instance a na zaklade jejich rozdilu vytvori retezec, ktery obsahuje vycet zmen
        /// </summary>
        /// <param name="oldObject">instance objektu ve stavu pred zmenou</param>
        /// <param name="newObject">instance objektu ve stavu po zmene</param>
        /// <returns>retezec obsahujici vypis zmen</returns>
        public String DejPopisZmen(SmenkaDetail oldObject, SmenkaDetail newObject)
        {
            StringBuilder textZmen = new StringBuilder();
            StringBuilder textAtributu = new StringBuilder();
            Type type = this.GetType();
            // Keys are column names, including inherited mapped properties, minus the excluded
            // ones.
            Dictionary<String, PropertyInfo> kolekcePropertisInfo = MapColumnAttribute.GetColumnAttributesInclInherited(type).Where(pi => !(JeVNeporovnavanych(pi.Key))).ToDictionary(pix => pix.Key, pix => pix.Value);
            const String avalista = "______Avalista";

            //Musím přidat ručně do Dictionary individual, protože má odlišný název sloupce
            PropertyInfo avalistaInfo = this.GetType().GetProperty("AvalistaId");
            // Adds the guarantor back under the synthetic key, pointing at AvalistaId. Its result
            // goes into avalistaNazev, which is printed right after the heading wherever the key
            // falls in the sorted loop.
            kolekcePropertisInfo.Add(avalista, avalistaInfo);

            //zjisteni stavu objektu pro nasledne zahrnuti do vypisu
            Boolean objectOldIsNull = object.ReferenceEquals(oldObject, null);
            Boolean objectNewIsNull = object.ReferenceEquals(newObject, null);

            if (objectOldIsNull && objectNewIsNull)
            {
                // If both instances are null there is nothing to compare, so the result is an
                // empty string.
                return String.Empty;
            }

            String typOperace;
            String novaHodnota;
            Boolean jeZmena = false;
            Boolean jeAvalista = false;
            String avalistaNazev = String.Empty;

            foreach (String columnName in kolekcePropertisInfo.Keys.OrderBy(x => x))
            {
                // A missing instance contributes null values, so every attribute appears as added
                // or removed.
                Object oldValue = objectOldIsNull ? null : kolekcePropertisInfo[columnName].GetValue(oldObject, null);
                Object newValue = objectNewIsNull ? null : kolekcePropertisInfo[columnName].GetValue(newObject, null);


                // The jeAvalista flag ensures the guarantor branch is taken only once.
                if (!jeAvalista && 0 == HelperCommon.PorovnejStringy(columnName, avalista))
                {
                    jeAvalista = true;

                    // NastavStringHodnoty turns the old and new values into the two strings. A
                    // difference between them counts as a change.
                    NastavStringHodnoty(oldValue, newValue, "ID_AVALISTA_PARTNER", out typOperace, out novaHodnota);

                    if (0 != HelperCommon.PorovnejStringy(typOperace, novaHodnota))
                    {
                        jeZmena = true;
                        // For a removed record, typOperace is shown instead, because there is no
                        // new value.
                        avalistaNazev = String.Format("{0} - {1} : {2}", Environment.NewLine, "Avalista", objectNewIsNull ? typOperace : novaHodnota);
                    }
                    else
                    {
                        // The cast is made only when oldValue holds an id. Here the guarantor has not
                        // changed, so its current name is shown on the heading line.
                        avalistaNazev = String.Format("{0} - {1} : {2}", Environment.NewLine, "Avalista", oldValue == null ? typOperace : DejStringHodnotuPartnera((Int64)oldValue));
                    }
                }
                else
                {
                    // Ordinary columns use their real column name when formatting.
                    NastavStringHodnoty(oldValue, newValue, columnName, out typOperace, out novaHodnota);

                    if (0 != HelperCommon.PorovnejStringy(typOperace, novaHodnota) || 0 == HelperCommon.PorovnejStringy(columnName, avalista))
                    {
                        jeZmena = true;
                        String nazevAtributu = kolekcePropertisInfo[columnName].Name;
                        // Strips the cWrapPostfixString ending from wrapper property names, so a
                        // wrapper column is listed under its public name.
                        nazevAtributu = (nazevAtributu.EndsWith(cWrapPostfixString, StringComparison.InvariantCultureIgnoreCase))
                            ? nazevAtributu.Remove(nazevAtributu.LastIndexOf(cWrapPostfixString)) : nazevAtributu;

                        // If one side is missing, a single value is listed. If both exist, the
                        // line reads "old => new". For example, CastkaLimitu going from 100 to 150
                        // gives " - CastkaLimitu : <old text> => <new text>".
                        if (objectOldIsNull || objectNewIsNull)
                        {
                            textAtributu.AppendFormat("{0} - {1} : {2}", Environment.NewLine, nazevAtributu, objectNewIsNull ? typOperace : novaHodnota);
                        }
                        else
                        {
                            textAtributu.AppendFormat("{0} - {1} : {2} => {3}", Environment.NewLine, nazevAtributu, typOperace, novaHodnota);
                        }
                    }
                }
            }

            // The heading depends on which side is missing. When nothing differs, no heading is
            // written and an empty string is returned.
            if (jeZmena == true)
            {
                if (objectOldIsNull)
                {
                    textZmen.AppendFormat("{0}*** nový záznam:{1}{2}", Environment.NewLine, avalistaNazev, textAtributu);
                }
                else if (objectNewIsNull)
                {
                    textZmen.AppendFormat("{0}*** odstraněný záznam:{1}{2}", Environment.NewLine, avalistaNazev, textAtributu);
                }
                else
                {
                    textZmen.AppendFormat("{0}*** změněný záznam:{1}{2}", Environment.NewLine, avalistaNazev, textAtributu);
                }
            }

            // Every entry starts with a newline, so the leading one is removed from the final
            // text.
            if (textZmen.Length > 0)
                return (textZmen.ToString().Substring(Environment.NewLine.Length));
            else
                return textZmen.ToString();
        }
        #endregion      
    }
}
