/*
 * Models real-estate collateral as a subtype of Zajisteni. It adds unit-count and area figures,
 * whose setters flag the record changed, and owns a list of NemovitostDetail rows (ownership-sheet
 * entries). NactiZavisleObjekty fills that list from the database through GetSavedLVs.
 * SaveRelations writes each row and invalidates stored rows missing from the list, inside a
 * transaction it opens only when none is already open. Further members copy data from a
 * serializable transfer object, write fields for ISerializable, and check that each detail has its
 * mandatory location codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using static NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_Uloha;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Nemovitost.
    /// </summary>
    [Serializable]
    [MapTable("NEMOVITOST", "ID_ZAJISTENI")]
    [MapTableLoadList("NEMOVITOST_VW", "ID_ZAJISTENI")]
    public class Nemovitost : Zajisteni, ISerializable
    {
        /// <summary>
        /// The numeric fields back properties whose setters OR a difference test into mIsChanged,
        /// so once a record is flagged changed, setting a value back does not clear the flag.
        /// </summary>
        private Nullable<int> pocetBytovychJednotek;
        private Nullable<decimal> uzitnaPlochaCelkem;
        private Nullable<decimal> vymeraPozemku;
        private Nullable<decimal> zastavenaPlochaCelkem;
        private Nullable<int> strojSoucastiNemovitosti;
        private Nullable<int> rezervPrednostZastavPr;
        /// <summary>
        /// Starts as an empty list so readers work before anything is loaded. NactiLV and
        /// MapListyVlastnictvi replace it wholesale, and the public setter may set it to null,
        /// which SaveRelations and Validate treat as nothing to process.
        /// </summary>
        private List<NemovitostDetail> listyVlastnictvi = new List<NemovitostDetail>();
        /// <summary>
        /// The string fields' setters store the value without updating mIsChanged.
        /// </summary>
        private string zastPravoPoradi;
        private string countryOfCollateral;

        #region Properties.

        /// <summary>
        /// Forwards to the base value; the attributes map it to the ISACTIVE column and mark it
        /// mandatory for this table.
        /// </summary>
        [MandatoryProperty]
        [MapColumn("ISACTIVE")]
        protected int IsActiveWrap
        {
            get
            {
                return base.IsActiveWrap;
            }

            set
            {
                base.IsActiveWrap = value;
            }
        }

        /// <summary>
        /// Priznak aktivity záznamu.
        /// </summary>
        public new bool IsActive
        {
            get
            {
                return base.IsActive;
            }

            set
            {
                base.IsActive = value;
            }
        }

        /// <summary>
        /// Mapped to LASTMODIFIED; the setter is protected, so only this class hierarchy can change
        /// it.
        /// </summary>
        [MapColumn("LASTMODIFIED")]
        public new DateTime LastModified
        {
            get
            {
                return base.LastModified;
            }

            protected set
            {
                base.LastModified = value;
            }
        }

        [MapColumn("POCET_BYT_JEDNOTEK")]
        /// <summary>
        /// PocetBytovychJednotek.
        /// </summary>
        public Nullable<int> PocetBytovychJednotek
        {
            get { return this.pocetBytovychJednotek; }
            // Uses the lifted != on int?, so null over null leaves the flag alone, while 3 over
            // null or null over 3 marks the record changed.
            set { this.mIsChanged |= value != pocetBytovychJednotek; this.pocetBytovychJednotek = value; }
        }

        [MapColumn("UZITNA_PLOCHA_CELKEM")]
        /// <summary>
        /// UzitnaPlochaCelkem.
        /// </summary>
        public Nullable<decimal> UzitnaPlochaCelkem
        {
            get { return this.uzitnaPlochaCelkem; }
            // Decimals are compared through PorovnejDecimalNullable, and any nonzero result marks
            // the record changed.
            set { this.mIsChanged |= HelperCommon.PorovnejDecimalNullable(value, this.uzitnaPlochaCelkem) != 0; this.uzitnaPlochaCelkem = value; }
        }

        [MapColumn("VYMERA_POZEMKU")]
        /// <summary>
        /// VymeraPozemku.
        /// </summary>
        public Nullable<decimal> VymeraPozemku
        {
            get { return this.vymeraPozemku; }
            set { this.mIsChanged |= HelperCommon.PorovnejDecimalNullable(value, this.vymeraPozemku) != 0; this.vymeraPozemku = value; }
        }

        [MapColumn("ZASTAVENA_PLOCHA_CELKEM")]
        /// <summary>
        /// ZastavenaPlochaCelkem.
        /// </summary>
        public Nullable<decimal> ZastavenaPlochaCelkem
        {
            get { return this.zastavenaPlochaCelkem; }
            set { this.mIsChanged |= HelperCommon.PorovnejDecimalNullable(value, this.zastavenaPlochaCelkem) != 0; this.zastavenaPlochaCelkem = value; }
        }

        [MapColumn("STROJ_SOUCASTI_NEMOVITOSTI")]
        /// <summary>
        /// StrojSoucastiNemovitosti.
        /// </summary>
        public Nullable<int> StrojSoucastiNemovitosti
        {
            get { return this.strojSoucastiNemovitosti; }
            set { this.mIsChanged |= value != strojSoucastiNemovitosti; this.strojSoucastiNemovitosti = value; }
        }

        [MapColumn("REZERV_PREDNOST_ZASTAV_PR")]
        /// <summary>
        /// RezervPrednostZastavPr.
        /// </summary>
        public Nullable<int> RezervPrednostZastavPr
        {
            get { return this.rezervPrednostZastavPr; }
            set { this.mIsChanged |= value != rezervPrednostZastavPr; this.rezervPrednostZastavPr = value; }
        }

        /// <summary>
        /// ListVlastnictvi.
        /// </summary>
        public List<NemovitostDetail> ListyVlastnictvi
        {
            get { return this.listyVlastnictvi; }
            // Swaps the list reference without touching mIsChanged; the detail rows are persisted
            // separately by SaveRelations.
            set { this.listyVlastnictvi = value; }
        }

        [MapColumn("ZASTPRAVOPORADI")]
        public string ZastPravoPoradi
        {
            get { return this.zastPravoPoradi; }
            set { this.zastPravoPoradi = value; }
        }

        [MapColumn("CountryOfCollateral")]
        public string CountryOfCollateral
        {
            get { return this.countryOfCollateral; }
            set { this.countryOfCollateral = value; }
        }
        #endregion Properties.

        /// <summary>
        /// Konstruktor.
        /// </summary>
        private Nemovitost() { }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="db_dravidor">DRAVIDOR.</param>
        /// <param name="db">db connection.</param>
        /// <param name="codeLanguage">Code of language to use.</param>
        public Nemovitost(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        /// <summary>
        /// Konstruktor. Nacteni prvku dle ID_RECORD.
        /// </summary>
        /// <param name="db_dravidor">DRAVIDOR.</param>
        /// <param name="db">DBLib wrapper.</param>
        /// <param name="codeLanguage">Code of language to use.</param>
        /// <param name="id">IdAntEvent.</param>
        public Nemovitost(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }

        /// <summary>
        /// Konstruktor. Nacte vsechny unikatni instance daneho ID_record a s danymi datumy.
        /// </summary>
        /// <param name="db_dravidor">DRAVIDOR.</param>
        /// <param name="db">DBLib wrapper.</param>
        /// <param name="codeLanguage">Code of language to use.</param>
        /// <param name="id">IdAntEvent.</param>
        /// <param name="userId">Id of user with privileges to load a data.</param>
        /// <param name="uloha">Uloha.</param>
        public Nemovitost(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Uloha uloha)
                : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        { }

        /// <summary>
        /// Konvert from.
        /// </summary>
        /// <param name="from">From.</param>
        internal Nemovitost(Zajisteni from) : base(from) { }

        /// <summary>
        /// Conversion from another Zajisteni that also supplies the database wrapper to use.
        /// </summary>
        internal Nemovitost(Zajisteni from, DBLib_Wrapper DbLibWrapper) : base(from, DbLibWrapper) { }

        /// <summary>
        /// Loads the base object first; the ownership-sheet list is read only when IsLoaded shows
        /// the base record was found, otherwise the current list is kept.
        /// </summary>
        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            if (!IsLoaded)
                return;

            NactiLV(Id);
        }

        /// <summary>
        /// Saves the detail rows after the base relations, making the stored set of rows match
        /// ListyVlastnictvi. A failure in base.SaveRelations throws at once. A failure on any row
        /// is recorded in mLastError, rolls back the transaction when this method opened it, and is
        /// rethrown.
        /// </summary>
        protected override Boolean SaveRelations(long userId)
        {
            // Reset here because the loops below use IsValid as their error flag.
            IsValid = true;
            if(!base.SaveRelations(userId)) throw new Exception("Chyba při base.SaveRelations");

            // A null list skips syncing entirely, so stored detail rows are neither updated nor
            // invalidated.
            if(this.listyVlastnictvi == null) return true;

            // True when no transaction is open yet. Only in that case does this method begin,
            // commit or roll back the transaction; otherwise the caller's transaction is left for
            // the caller to end.
            var originalOpen = !DB.IsTransactionOpen;
            if(originalOpen && !DB.BeginTransaction())
            {
                throw new Exception("Nepodařilo se otevřít transakci.");
            }

            // Load saved properties and compare i.e. save new or edit old and delete old if not in this.listProperties
            List<NemovitostDetail> savedLVs;
            try
            {
                // Snapshot of the rows stored before this save, taken before any row is written,
                // so the deletion pass compares against the prior state.
                savedLVs = this.GetSavedLVs(this.Id) ?? new List<NemovitostDetail>();
            }
            catch
            {
                // A read failure rolls back only a transaction this method opened, then rethrows.
                if (originalOpen)
                {
                    this.DB.RollbackTransaction();
                }
                throw;
            }
            foreach(NemovitostDetail nDetail in this.ListyVlastnictvi)
            {
                try
                {
                    // A detail that belongs to another collateral (for example one copied from
                    // elsewhere) gets Id -1 and this record's Id before it is saved.
                    if(this.Id != nDetail.IdZajisteni)
                    {
                        nDetail.Id = -1;
                        nDetail.IdZajisteni = this.Id;
                    }
                    nDetail.Save(this.DB, userId);
                }
                catch(Exception ex)
                {
                    this.mLastError = ex;
                    this.IsValid = false;
                    // Stops at the first failing row; later rows are not saved.
                    break;
                }
            }

            // Stored rows whose Id no longer appears in the current list are invalidated through
            // Zneplatnit. For example, stored ids {5, 7} against a current list {5} invalidate row
            // 7. This pass runs even if the save pass stopped early.
            foreach(NemovitostDetail nDetail in savedLVs)
            {
                try
                {
                    if(!this.ListyVlastnictvi.Exists(ndn => ndn.Id == nDetail.Id))
                    {
                        nDetail.Zneplatnit();
                    }
                }
                catch(Exception ex)
                {
                    this.mLastError = ex;
                    this.IsValid = false;
                    break;
                }
            }

            if (originalOpen)
            {
                // Commits only when neither pass recorded an error.
                if(this.IsValid == true)
                {
                    this.DB.CommitTransaction();
                }
                else
                {
                    this.DB.RollbackTransaction();
                }
            }

            // Reached for both owned and outer transactions, so callers always see the first
            // recorded exception.
            if(!this.IsValid == true)
            {
                throw this.mLastError;
            }

            return true;
        }

        /// <summary>
        /// Nactení věcí k zajištění.
        /// </summary>
        /// <param name="idZajisteni">ID zajištění.</param>
        private void NactiLV(long idZajisteni)
        {
            // Replaces the whole list with the rows stored for this collateral.
            listyVlastnictvi = GetSavedLVs(idZajisteni);
        }

        /// <summary>
        /// Reads the NemovitostDetail rows stored for one collateral, ordered by
        /// NemovitostDetailUID. A throwaway instance supplies GetObjectList, and the lambda creates
        /// each loaded row.
        /// </summary>
        private List<NemovitostDetail> GetSavedLVs(long idZajisteni)
        {
            NemovitostDetail nd = new NemovitostDetail(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage);
            // Column names come from the property mapping, so for id 42 the filter reads "<column
            // of IdZajisteni> = 42".
            string filter = string.Format("{0} = {1}", DataHelper.GetColumnName_By_PropertyName<NemovitostDetail>("IdZajisteni"), idZajisteni);
            string orderby = string.Format("{0}", DataHelper.GetColumnName_By_PropertyName<NemovitostDetail>("NemovitostDetailUID"), idZajisteni);
            return nd.GetObjectList<NemovitostDetail>(() => new NemovitostDetail(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage), this.DRAVIDOR, filter, orderby);
        }

        #region Serialization.
        /// <summary>
        /// GetObjectData
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        new public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base fields are written first, then this class's values under keys taken from the
            // property names via MembersOf.
            base.GetObjectData(info, context);

            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.PocetBytovychJednotek), PocetBytovychJednotek);
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.UzitnaPlochaCelkem), UzitnaPlochaCelkem);
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.VymeraPozemku), VymeraPozemku);
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.ZastavenaPlochaCelkem), ZastavenaPlochaCelkem);
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.StrojSoucastiNemovitosti), StrojSoucastiNemovitosti);
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.RezervPrednostZastavPr), RezervPrednostZastavPr);
            // The list is stored as an array, a snapshot of its current contents.
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.ListyVlastnictvi), ListyVlastnictvi.ToArray());
            info.AddValue(MembersOf<Nemovitost>.GetName(t => t.ZastPravoPoradi), ZastPravoPoradi);
        }

        /// <summary>
        /// GetObjectData
        /// </summary>
        /// <param name="info">SerializationInfo object.</param>
        /// <param name="context">StreamingContext object.</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The explicit interface member forwards to the public method above, which hides the
            // base one with new.
            GetObjectData(info, context);
        }

        /// <summary>
        /// Fills this object from a transfer object. The base part is copied first, then
        /// zas.Nemovitost. Values go through the property setters, so the numeric ones update
        /// mIsChanged.
        /// </summary>
        public override void NamapujZajisteniSerializable(NORSATIX.Isor.KartaZajisteni.Data.Common.ZajisteniSerializable zas)
        {
            base.NamapujZajisteniSerializable(zas);

            this.PocetBytovychJednotek = zas.Nemovitost.PocetBytovychJednotek;
            this.UzitnaPlochaCelkem = zas.Nemovitost.UzitnaPlochaCelkem;
            this.VymeraPozemku = zas.Nemovitost.VymeraPozemku;
            this.ZastavenaPlochaCelkem = zas.Nemovitost.ZastavenaPlochaCelkem;
            this.StrojSoucastiNemovitosti = zas.Nemovitost.StrojSoucastiNemovitosti;
            this.RezervPrednostZastavPr = zas.Nemovitost.RezervPrednostZastavPr;
            this.ZastPravoPoradi = zas.Nemovitost.ZastPravoPoradi;
            this.CountryOfCollateral = zas.Nemovitost.CountryOfCollateral;

            // The detail list is copied last and only when the transfer object carries one.
            this.MapListyVlastnictvi(zas.Nemovitost.ListyVlastnictvi);
        }

        /// <summary>
        /// Rebuilds ListyVlastnictvi from transfer objects, keeping their ids. SaveRelations can
        /// then match them to stored rows by Id, and a row left out of lvs is invalidated on save.
        /// A null lvs keeps the current list unchanged.
        /// </summary>
        private void MapListyVlastnictvi(List<NORSATIX.Isor.KartaZajisteni.Data.Common.NemovitostDetailSerializable> lvs)
        {
            if (lvs == null)
                return;
            this.ListyVlastnictvi = new List<NemovitostDetail>();
            NemovitostDetail nd;
            foreach(NORSATIX.Isor.KartaZajisteni.Data.Common.NemovitostDetailSerializable nds in lvs)
            {
                // Each row gets this object's connections and language, so it can be saved and
                // loaded on its own.
                nd = new NemovitostDetail(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage);
                nd.Id = nds.IdNemovitostDetail;
                nd.NemovitostDetailUID = nds.NemovitostDetailUID;
                nd.IdZajisteni = nds.IdZajisteni;
                nd.ListVlastnictvi = nds.ListVlastnictvi;
                nd.KatastralniUzemiId = nds.KatastralniUzemiId;
                nd.KrajId = nds.KrajId;
                nd.OkresId = nds.OkresId;
                nd.ObecId = nds.ObecId;
                        
                // When nds.Polozky is null, nd.Polozky is left as the NemovitostDetail constructor
                // set it.
                if(nds.Polozky != null)
                {
                    nd.Polozky = new List<NemovitostDetailPolozka>();
                    foreach(NORSATIX.Isor.KartaZajisteni.Data.Common.NemovitostDetailPolozkaSerializable nps in nds.Polozky)
                    {
                        nd.Polozky.Add(new NemovitostDetailPolozka(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage)
                        {
                            Id = nps.IdNemovitostDetailPolozka,
                            IdNemovitostDetail = nps.IdNemovitostDetail,
                            NemovitostDetailPolozkaUID = nps.NemovitostDetailPolozkaUID,
                            TypNemovitosti_Kod = nps.TypNemovitosti_Kod,
                            EvidenceParcely = nps.EvidenceParcely,
                            CisloParcely = nps.CisloParcely,
                            PravoStavbyDo = nps.PravoStavbyDo,
                            CastObceId = nps.CastObceId,
                            CisloPopisneEvidencni = nps.CisloPopisneEvidencni,
                            CisloJednotky = nps.CisloJednotky
                        });
                    }
                }
                // Rows are added in input order.
                this.ListyVlastnictvi.Add(nd);
            }
        }

        /// <summary>
        /// Collects the cadastral-area ids of all detail rows in list order. Rows without one are
        /// skipped, and duplicates are kept, so two rows in the same area give that id twice.
        /// </summary>
        public List<long> GetKatastralniUzemiIds()
        {
            List<long> vysledek = new List<long>();
            foreach(NemovitostDetail nd in this.ListyVlastnictvi)
            {
                if(nd.KatastralniUzemiId != null)
                {
                    vysledek.Add(nd.KatastralniUzemiId.Value);
                }
            }

            return vysledek;
        }

        /// <summary>
        /// Runs the base checks, then requires every detail row to have a sheet number and a Kraj,
        /// Okres, Obec and cadastral area. A missing id or one equal to cNotSelectedItemId counts
        /// as unset. Each gap sets IsValid to false and adds a message for each row that has it, so
        /// two rows both lacking Kraj report it twice.
        /// </summary>
        public override void Validate()
        {
            base.Validate();

            // A null list means there are no detail rows to check.
            if (this.listyVlastnictvi == null)
                return;

            foreach (NemovitostDetail nd in this.listyVlastnictvi)
            {

                // The sheet number is checked only for presence; any value, zero included, passes.
                if (!nd.ListVlastnictvi.HasValue)
                {
                    this.IsValid = false;
                    this.AddMandatoryMemberNotDefinedToValidationInfo("Číslo LV");
                }

                if (nd.KrajId == null || nd.KrajId == cNotSelectedItemId) 
                {
                    this.IsValid = false;
                    this.AddMandatoryMemberNotDefinedToValidationInfo("Kraj");
                }

                if (nd.OkresId == null || nd.OkresId == cNotSelectedItemId)
                {
                    this.IsValid = false;
                    this.AddMandatoryMemberNotDefinedToValidationInfo("Okres");
                }

                if (nd.ObecId == null || nd.ObecId == cNotSelectedItemId)
                {
                    this.IsValid = false;
                    this.AddMandatoryMemberNotDefinedToValidationInfo("Obec");
                }

                if (nd.KatastralniUzemiId == null || nd.KatastralniUzemiId == cNotSelectedItemId)
                {
                    this.IsValid = false;
                    this.AddMandatoryMemberNotDefinedToValidationInfo("Katastrální území");
                }
            }
        }
        #endregion Serialization.
    }
}
