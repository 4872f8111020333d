/*
 * Maps one NEMOVITOST_DETAIL row to an object and writes it back with hand-written SQL. The row
 * holds an LV number and four region ids, tied to one ID_ZAJISTENI. The id setters raise
 * mIsChanged on the first value that differs. NactiCiselniky turns those ids into lookup objects
 * and loads the item list; the number getters also load that list on demand. Save inserts or
 * updates the row, depending on Id, and then passes the items to NemovitostDetailPolozka.Save with
 * the resulting Id, so the parent always has an Id before its items are written. Zneplatnit closes
 * the row instead of deleting it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Data {
    [Serializable]
    [MapTableLoadList("NEMOVITOST_DETAIL", "ID_NEMOVITOST_DETAIL")]
    [MapTable("NEMOVITOST_DETAIL", "ID_NEMOVITOST_DETAIL")]
    public class NemovitostDetail : KZ_ZakladniEntitaSimple, ISerializable {
        [MandatoryProperty]
        [MapColumn("ID_ZAJISTENI")]
        public long IdZajisteni { get; set; }

        private int? listVlastnictvi;
        [MapColumn("LV")]
        [MandatoryProperty]
        public int? ListVlastnictvi {
            get { return listVlastnictvi; }
            set {
                // The flag is set only when the new value differs, and these setters never clear
                // it, so a later change back to the old value still leaves the object marked
                // changed.
                if (!this.mIsChanged && value != listVlastnictvi) {
                    this.mIsChanged = true;
                }

                listVlastnictvi = value;
            }
        }

        public string ListVlastnictviDisplay {
            // A null LV shows as an empty string; 123 shows as "123".
            get { return ListVlastnictvi == null ? string.Empty : ListVlastnictvi.Value.ToString(); }
        }

        private long? katastralniUzemiId;
        [MapColumn("ID_KATASTRALNI_UZEMI")]
        public long? KatastralniUzemiId {
            get { return katastralniUzemiId; }
            set {
                if (!this.mIsChanged && value != katastralniUzemiId) {
                    this.mIsChanged = true;
                }

                katastralniUzemiId = value;
            }
        }

        /// <summary>
        /// This and the other lookup objects start null and are filled only by NactiZavisleObjekty;
        /// the id setters do not refresh them.
        /// </summary>
        private Ciselnik_KatastralniUzemi katastralniUzemi = null;
        public Ciselnik_KatastralniUzemi KatastralniUzemi {
            get { return this.katastralniUzemi; }
        }

        private long? krajId;
        [MapColumn("ID_KRAJ")]
        public long? KrajId {
            get { return krajId; }
            set {
                if (!this.mIsChanged && value != krajId) {
                    this.mIsChanged = true;
                }

                krajId = value;
            }
        }

        private Ciselnik_Kraj kraj = null;
        public Ciselnik_Kraj Kraj {
            get { return this.kraj; }
        }

        private long? okresId;
        [MapColumn("ID_OKRES")]
        public long? OkresId {
            get { return okresId; }
            set {
                if (!this.mIsChanged && value != okresId) {
                    this.mIsChanged = true;
                }

                okresId = value;
            }
        }

        private Ciselnik_Okres okres = null;
        public Ciselnik_Okres Okres {
            get { return this.okres; }
        }

        public string ObecTooltip {
            // Reads Popis from both Okres and Kraj, so NactiCiselniky must have loaded both first;
            // until then the fields are still null.
            get { return String.Format("Okres: {0}, Kraj: {1}", this.Okres.Popis, this.Kraj.Popis); }
        }

        private long? obecId;
        [MapColumn("ID_OBEC")]
        public long? ObecId {
            get { return obecId; }
            set {
                if (!this.mIsChanged && value != obecId) {
                    this.mIsChanged = true;
                }

                obecId = value;
            }
        }

        private Ciselnik_Obec obec = null;
        public Ciselnik_Obec Obec {
            get { return this.obec; }
        }

        [MandatoryProperty]
        [MapColumn("NEMOVITOST_DETAIL_UID")]
        public long NemovitostDetailUID { get; set; }

        #region ParcelniCislo, CisloPopisne, CisloJednotky
        public string CisloParcely {
            get {
                // Loads the items lazily on first read. The list stays cached, so later changes in
                // the database are not seen until LoadPolozky runs again.
                if (Polozky == null) {
                    LoadPolozky();
                }

                string parcelniCislo = "";
                if (Polozky != null && Polozky.Count > 0) {
                    // Joins the numbers of items with type code "P" and skips empty ones. For
                    // items P "12/1", B "45" and P "13" the result is "12/1, 13"; with no matching
                    // items it is "".
                    foreach (var p in Polozky.Where(p => p.TypNemovitosti_Kod == "P" && !string.IsNullOrEmpty(p.CisloParcely))) {
                        if (parcelniCislo.Length > 0) {
                            parcelniCislo += ", ";
                        }
                        parcelniCislo += p.CisloParcely;
                    }
                }

                return parcelniCislo;
            }
        }

        public string CisloPopisneEvidencni {
            get {
                if (Polozky == null) {
                    LoadPolozky();
                }
                string cisloPopisne = "";
                if (Polozky != null && Polozky.Count > 0) {
                    // Same joining as CisloParcely, but over items of type "B" and their
                    // CisloPopisneEvidencni.
                    foreach (var p in Polozky.Where(p => p.TypNemovitosti_Kod == "B" && !string.IsNullOrEmpty(p.CisloPopisneEvidencni))) {
                        if (cisloPopisne.Length > 0) {
                            cisloPopisne += ", ";
                        }
                        cisloPopisne += p.CisloPopisneEvidencni;
                    }
                }

                return cisloPopisne;
            }
        }

        public string CisloJednotky {
            get {
                if (Polozky == null) {
                    LoadPolozky();
                }
                string cisloJednotky = "";
                if (Polozky != null && Polozky.Count > 0) {
                    // Same joining, over items of type "U" and their CisloJednotky.
                    foreach (var p in Polozky.Where(p => p.TypNemovitosti_Kod == "U" && !string.IsNullOrEmpty(p.CisloJednotky))) {
                        if (cisloJednotky.Length > 0) {
                            cisloJednotky += ", ";
                        }
                        cisloJednotky += p.CisloJednotky;
                    }
                }

                return cisloJednotky;
            }
        }
        #endregion

        #region contructors

        public NemovitostDetail() {
        }

        public NemovitostDetail(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage) {
        }

        public NemovitostDetail(cz.belletix.db.DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id)
            : base(db_dravidor, db, codeLanguage, id) {
            // Only this constructor, the one that loads by id, fills Polozky right away; the other
            // constructors leave it null until a getter or NactiCiselniky loads it.
            LoadPolozky();
        }

        private NemovitostDetail(NemovitostDetail from)
            : base(from.DRAVIDOR, from.DbLibWrapper, from.CodeLanguage) {
            // The copy gets only what copyProperties sets; Polozky stays null until it is loaded.
            copyProperties(from);
        }

        private NemovitostDetail(NemovitostDetail from, DBLib_Wrapper DbLibWrapper)
            : base(from.DRAVIDOR, DbLibWrapper, from.CodeLanguage) {
            copyProperties(from);
        }

        /// <summary>
        /// Copies the UID, the LV and the four region ids, but not Id, IdZajisteni, Polozky or the
        /// lookup objects. Values go through the setters, so any copied value that differs from the
        /// current one sets mIsChanged.
        /// </summary>
        public void copyProperties(NemovitostDetail from) {
            this.NemovitostDetailUID = from.NemovitostDetailUID;

            this.ListVlastnictvi = from.ListVlastnictvi;
            this.KatastralniUzemiId = from.KatastralniUzemiId;
            this.KrajId = from.KrajId;
            this.OkresId = from.OkresId;
            this.ObecId = from.ObecId;
        }

        #endregion

        public override void Validate() {
            base.Validate();
        }

        /// <summary>
        /// Uses the given wrapper in place of the source's; the rest is copied as in
        /// copyProperties.
        /// </summary>
        public NemovitostDetail Clone(DBLib_Wrapper dbLibWrapper) {
            var clone = new NemovitostDetail(this, dbLibWrapper);
            return clone;
        }

        public NemovitostDetail Clone() {
            var clone = new NemovitostDetail(this);
            return clone;
        }

        #region CRUD

        public void Zneplatnit() {
            var pars = new cz.belletix.db.ParameterCollection(DB);
            pars.AddLong("ID", this.Id);
            // VALIDTO is set one second before LASTMODIFIED, so the row counts as no longer valid
            // at the moment it was changed. The two values come from separate DateTime.Now calls.
            pars.AddDateTime("BEF", DateTime.Now.AddSeconds(-1));
            pars.AddDateTime("NOW", DateTime.Now);
            string sql = @"UPDATE NEMOVITOST_DETAIL SET ISACTIVE = 0, VALIDTO = @BEF, LASTMODIFIED = @NOW
							WHERE ID_NEMOVITOST_DETAIL = @ID";
            DB.ExecuteNonQuery(sql, pars);
            // Updates only the in-memory flag after the UPDATE; the other fields of this object
            // are left as they were.
            this.IsActive = false;
        }
        #endregion

        #region NemovitostDetailPolozka
        public List<NemovitostDetailPolozka> Polozky { get; set; }

        private void LoadPolozky() {
            // Passes TypNemovitosti.Vsechny, so items of every type are loaded, and the getters
            // filter them by code afterwards.
            Polozky = NemovitostDetailPolozka.GetList(DB, DbLibWrapper, Id, TypNemovitosti.Vsechny);
        }
        #endregion

        public long Save(cz.belletix.db.DBLib db, long userId) {
            bool isSeq = false;
            var pars = new cz.belletix.db.ParameterCollection(db);
            // An Id of zero or less means the row was never stored, so a new row is inserted;
            // otherwise the existing row is updated.
            if (this.Id <= 0) {
                String sql = @"INSERT INTO NEMOVITOST_DETAIL (ID_NEMOVITOST_DETAIL, ID_ZAJISTENI, LV, ISACTIVE, ID_KRAJ, ID_OKRES, ID_OBEC, ID_KATASTRALNI_UZEMI, VALIDFROM, VALIDTO, CREATED, NEMOVITOST_DETAIL_UID)
								VALUES (ID_GEN('NEMOVITOST_DETAIL'), @IDZ, @LV, 1, @KR, @OK, @OB, @KU, @NOW, @MAXDATE, @NOW, @UIDD)
								RETURNING ID_NEMOVITOST_DETAIL INTO @ID";
                // The output parameter gets the key that ID_GEN generated, returned through
                // RETURNING ... INTO.
                var outparId = pars.AddLong("ID", null);
                outparId.Direction = ParameterDirection.Output;
                pars.AddLong("IDZ", this.IdZajisteni);
                // LV and all four region ids must be non-null here, because Nullable.Value throws
                // InvalidOperationException on null; the same holds in the update branch.
                pars.AddInt("LV", this.ListVlastnictvi.Value);
                pars.AddLong("KR", this.KrajId.Value);
                pars.AddLong("OK", this.OkresId.Value);
                pars.AddLong("OB", this.ObecId.Value);
                pars.AddLong("KU", this.KatastralniUzemiId.Value);
                pars.AddDateTime("NOW", DateTime.Now);
                // VALIDTO gets a far-future date, so a new row stays valid until Zneplatnit closes
                // it.
                pars.AddDateTime("MAXDATE", new DateTime(2999, 1, 1));
                // A positive UID that is already set is kept, and isSeq records this. Otherwise
                // the placeholder is replaced in the SQL text with the sequence's NEXTVAL, so no
                // UIDD parameter is added.
                if (this.NemovitostDetailUID > 0) {
                    pars.AddLong("UIDD", this.NemovitostDetailUID);
                    isSeq = true;
                }
                else {
                    sql = sql.Replace("@UIDD", "UID_NEMOVITOST_DETAIL_SEQ.NEXTVAL");
                }
                db.ExecuteNonQuery(sql, pars);
                this.Id = Convert.ToInt64(outparId.Value.ToString());
            }
            else {
                // The update rewrites LV, the region ids and LASTMODIFIED only; ID_ZAJISTENI, the
                // UID and the validity columns keep their stored values.
                pars.AddLong("ID", this.Id);
                pars.AddInt("LV", this.ListVlastnictvi.Value);
                pars.AddLong("KR", this.KrajId.Value);
                pars.AddLong("OK", this.OkresId.Value);
                pars.AddLong("OB", this.ObecId.Value);
                pars.AddLong("KU", this.KatastralniUzemiId.Value);
                pars.AddDateTime("NOW", DateTime.Now);
                string sql = @"UPDATE NEMOVITOST_DETAIL SET LV = @LV, ID_KRAJ = @KR, ID_OKRES = @OK, ID_OBEC = @OB, ID_KATASTRALNI_UZEMI = @KU, LASTMODIFIED = @NOW
							WHERE ID_NEMOVITOST_DETAIL = @ID";
                db.ExecuteNonQuery(sql, pars);

            }

            // Runs after both branches, so the items are saved with the Id just generated or the
            // existing one, and isSeq is passed along.
            NemovitostDetailPolozka.Save(db, this.Id, Polozky, isSeq);
            return this.Id;
        }
        #region Abstract methods

        public void NactiCiselniky() {
            this.NactiZavisleObjekty();
        }

        protected override void NactiZavisleObjekty() {
            // Each lookup is resolved in order, and the first null result returns at once. If the
            // Kraj lookup fails, Okres and Obec keep their old values, the items are not loaded
            // and the base method is skipped.
            if ((this.katastralniUzemi = this.NactiCiselnikovouHodnotu<Ciselnik_KatastralniUzemi>(this.katastralniUzemiId, "KatastralniUzemi")) == null) { return; }
            if ((this.kraj = this.NactiCiselnikovouHodnotu<Ciselnik_Kraj>(this.krajId, "Kraj")) == null) { return; }
            if ((this.okres = this.NactiCiselnikovouHodnotu<Ciselnik_Okres>(this.okresId, "Okres")) == null) { return; }
            if ((this.obec = this.NactiCiselnikovouHodnotu<Ciselnik_Obec>(this.obecId, "Obec")) == null) { return; }

            LoadPolozky();
            base.NactiZavisleObjekty();
        }
        #endregion

        public bool ObsahujeParcelu(string cislo) {
            // Unlike the number getters, this does not load the items lazily, so it returns false
            // if they were never loaded.
            if (Polozky == null || Polozky.Count == 0) {
                //nemuze obsahovat cislo, zadne polozky nema
                return false;
            }
            if (string.IsNullOrEmpty(cislo)) {
                //nemuze obsahovat cislo, cislo je prazdne
                return false;
            }
            // Matches by substring, so "12" also matches parcel "112/3".
            return Polozky.Exists(p => p.TypNemovitosti_Kod == "P" && !string.IsNullOrEmpty(p.CisloParcely) && p.CisloParcely.Contains(cislo));
        }

        #region ISerializable Members

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Writes six values, each keyed by its property name from MembersOf.GetName. Id,
            // NemovitostDetailUID and Polozky are not written.
            info.AddValue(NORSATIX.Isor.Common.Data.MembersOf<NemovitostDetail>.GetName(t => t.IdZajisteni), IdZajisteni);
            info.AddValue(NORSATIX.Isor.Common.Data.MembersOf<NemovitostDetail>.GetName(t => t.ListVlastnictvi), this.ListVlastnictvi);
            info.AddValue(NORSATIX.Isor.Common.Data.MembersOf<NemovitostDetail>.GetName(t => t.KatastralniUzemiId), KatastralniUzemiId);
            info.AddValue(NORSATIX.Isor.Common.Data.MembersOf<NemovitostDetail>.GetName(t => t.KrajId), KrajId);
            info.AddValue(NORSATIX.Isor.Common.Data.MembersOf<NemovitostDetail>.GetName(t => t.OkresId), OkresId);
            info.AddValue(NORSATIX.Isor.Common.Data.MembersOf<NemovitostDetail>.GetName(t => t.ObecId), ObecId);
        }
        #endregion
    }
}
