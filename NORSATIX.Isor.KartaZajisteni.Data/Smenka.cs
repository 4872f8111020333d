/*
 * Holds one security record of the Smenka kind: the issuing partner, a declared count of avalists
 * and a list of SmenkaDetail rows for them. Its attributes map it to the SMENKA table, and lists
 * are read from SMENKA_VW. Loading runs the base, then NactiZavisleObjekty fetches the avalist
 * rows by this record's Id and the issuing partner. Validate checks that the list size matches
 * PocetAvalistu and validates each entry. SaveRelations deactivates the stored avalist rows and
 * saves clones of the current list inside one transaction, and DejPopisZmen pairs old and new
 * avalists by AvalistaId to describe changes for history.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using cz.belletix.db;


using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;

using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Popisuje datovou strukturu zajištění typu Směnka
    /// </summary>
    [MapTable("SMENKA", "ID_ZAJISTENI")]
    [MapTableLoadList("SMENKA_VW", "ID_ZAJISTENI")]
    [Serializable()]
    public class Smenka : Zajisteni
    {
        #region member attributes

        // smenka.id_vystavce_partner
        private Int64? vystavceId;
        /// <summary>
        /// Cached issuing partner, filled by NactiZavisleObjekty and by the Vystavce getter.
        /// </summary>
        private Partner vystavce;


        //smenka.pocet_avalistu
        private Int64? pocetAvalistu;

        //smenkaDetail
        private List<SmenkaDetail> avaliste;

        #endregion


        #region properties


        // zaruka.isactive

        /// <summary>
        /// Je aktivni?
        /// </summary>
        [MapColumn("ISACTIVE")]
        [MandatoryProperty()]
        new protected int IsActiveWrap
        {
            // Declared again with new only to carry the ISACTIVE mapping on this type. Values pass
            // straight to the base.
            get { return base.IsActiveWrap; }
            set { base.IsActiveWrap = value; }
        }


        /// <summary>
        /// True - je aktivni
        /// </summary>
        public new Boolean IsActive
        {
            get { return base.IsActive; }
            set { base.IsActive = value; }
        }


        // zaruka.lastmodified
        [MapColumn("LASTMODIFIED")]
        new public DateTime LastModified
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



        // smenka.id_vystavce_partner
        [MapColumn("ID_VYSTAVCE_PARTNER")]
        [MandatoryProperty()]
        public Int64? VystavceId
        {
            get
            {
                return vystavceId;
            }
            set
            {
                // Nullable comparison, so a change between null and an id also sets the sticky
                // mIsChanged flag.
                mIsChanged = mIsChanged || value != vystavceId;
                vystavceId = value;
            }
        }


        public Partner Vystavce
        {
            get
            {
                if (vystavceId != null)
                {
                    // Refetches when nothing is cached or the cached partner's Id differs from
                    // vystavceId.
                    if (object.ReferenceEquals(null, vystavce) || vystavce.Id != vystavceId.Value)
                    {
                        vystavce = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, vystavceId.Value, "KZ");
                    }
                }

                return vystavce;
            }
        }


        // smenka.pocet_avalistu
        /// <summary>
        /// Pocet avalistu
        /// </summary>
        [MapColumn("POCET_AVALISTU")]
        public Int64? PocetAvalistu
        {
            get
            {
                return pocetAvalistu;
            }
            set
            {
                mIsChanged = mIsChanged || value != pocetAvalistu;
                pocetAvalistu = value;
            }
        }


        /// <summary>
        /// Seznam avalistu
        /// </summary>
        public List<SmenkaDetail> Avaliste
        {
            get
            {
                // Reading the property creates an empty list on first use. After that, Validate
                // sees a non-null list with Count 0.
                if (!object.ReferenceEquals(null, avaliste))
                {
                    return avaliste;
                }

                return avaliste = new List<SmenkaDetail>();
            }
            set
            {
                // Stores the given list as is, null included. Validate and SaveRelations work on
                // the field this setter fills.
                avaliste = value;
            }
        }

        #endregion


        #region constructors

        public Smenka()
            : base()
        {
        }

        public Smenka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
            : base(db_dravidor, db, codeLanguage)
        {
        }

        public Smenka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, Int64 id)
            : base(db_dravidor, db, codeLanguage, id)
        {
        }


        public Smenka(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage, long id, long userId, Ciselnik_Uloha.Uloha uloha)
            : base(db_dravidor, db, codeLanguage, id, userId, uloha)
        {
        }

        #endregion


        #region methods

        /// <summary>
        /// The base relations are saved first; on failure the method returns false before touching
        /// avalists.
        /// </summary>
        protected override bool SaveRelations(long userId)
        {
            if (!base.SaveRelations(userId))
            {
                return false;
            }

            /*
            * Avalisty
            */
            if (pocetAvalistu != null && pocetAvalistu.Value > 0)
            {
                // Opens a transaction only when none is open and remembers that it owns it. Only
                // an owned transaction is committed or rolled back here, so an outer caller's
                // transaction stays under that caller's control.
                bool ownTransaction = false;
                if ((ownTransaction = !DB.IsTransactionOpen) && !DB.BeginTransaction())
                {
                    mLastError = new Exception("Nepodařilo se otevřít transakci.");
                    return false;
                }

                // Keeps a reference to the caller's list before NactiAvalisty replaces the
                // avaliste field with the rows stored in the database. Without this, the new
                // avalists would be lost. After the method the field holds the deactivated stored
                // rows, not the saved clones.
                List<SmenkaDetail> novyAvalisti = avaliste;
                // nactu puvodni avalisty
                NactiAvalisty(this.Id);
                // zneplatnim
                foreach (SmenkaDetail av in avaliste)
                {
                    av.IsActive = false;
                    // A failed deactivation stops the loop and selects rollback below, as a failed new one does.
                    if (av.Save(userId) == 0)
                    {
                        mLastError = new Exception("Chyba při zneplatnění avalisty, viz InnerException", av.LastError);
                        IsValid = false;
                        break;
                    }
                }

                // ulozim novy
                foreach (SmenkaDetail av in novyAvalisti)
                {
                    // Saves a clone bound to the current DbLibWrapper with IdZajisteni set to this
                    // record. The entries in the caller's list are not saved themselves.
                    SmenkaDetail novyav = av.Clone(this.DbLibWrapper);
                    novyav.IdZajisteni = Id;
                    novyav.Validate();
                    if (!novyav.IsValid.Value)
                    {
                        mLastError = new Exception(String.Format("Nevalidní avalista. '{0}'", novyav.ValidationInfo));
                        IsValid = false;
                        break;
                    }

                    // A save returning 0, or any LastError left on the clone, counts as a failure.
                    if ((novyav.Save(userId) == 0) || !object.ReferenceEquals(null, novyav.LastError)) //pokud se nepodarilo ulozit - (lastError!=null) => poslu exception
                    {
                        mLastError = new Exception("Chyba při uložení avalisty, viz InnerException", novyav.LastError);
                        IsValid = false;
                        break;
                    }
                }

                if (ownTransaction)
                {
                    // Commit or rollback depends only on IsValid, which the loops above set to
                    // false on any failed deactivation, validation or save.
                    if (IsValid.Value)
                    {
                        DB.CommitTransaction();
                    }
                    else
                    {
                        DB.RollbackTransaction();
                    }
                }
            }

            return IsValid.Value;
        }


        /// <summary>
        /// Metoda vraci popis zmen zajisteni pro ulozeni do historie zasahu
        /// </summary>
        /// <param name="oldZajisteni">Stare zajisteni</param>
        /// <param name="newZajisteni">Nove zajisteni</param>
        /// <param name="nahradila">Nahrazuje puvodni objekt pro connection group</param>
        /// <param name="previousObject">Puvodni objekt connection group</param>
        protected override string DejPopisZmen(Zajisteni oldZajisteni, Zajisteni newZajisteni, bool nahradila, Zajisteni previousObject)
        {
            // The base description is prefixed with a newline, like every later part, and the
            // final Substring strips the first one. A base text "X" becomes newline plus "X" and
            // is returned as "X". An empty base text with no avalist changes leaves just the
            // newline, so the result is "".
            StringBuilder sbResult = new StringBuilder();

            sbResult.AppendFormat("{0}{1}"
                                  , Environment.NewLine
                                  , base.DejPopisZmen(oldZajisteni, newZajisteni, nahradila, previousObject));

            // The avalist comparison runs only when the old record is of the Smenka type, and both
            // records are then cast to Smenka.
            if (oldZajisteni.TypZajisteniId == (int)NORSATIX.Isor.KartaZajisteni.Data.Ciselniky.Ciselnik_TypZajisteni.TypZajisteni.Smenka)
            {
                Smenka smenkaOld = oldZajisteni as Smenka;
                Smenka smenkaNew = newZajisteni as Smenka;

                StringBuilder sbAvaliste = new StringBuilder();
                if (smenkaOld.PocetAvalistu != null && smenkaOld.PocetAvalistu.Value > 0)
                {

                    foreach (SmenkaDetail sdOld in smenkaOld.Avaliste)
                    {
                        // Pairs each old avalist with the new one that has the same AvalistaId.
                        // SingleOrDefault throws if two new entries share that id. When the new
                        // record has no avalists, null is passed, so the detail describes the old
                        // avalist as removed.
                        SmenkaDetail sdNew = smenkaNew.PocetAvalistu != null && smenkaNew.PocetAvalistu.Value > 0
                                             ? smenkaNew.Avaliste.SingleOrDefault(av => av.AvalistaId == sdOld.AvalistaId)
                                             : null;

                        if (!String.IsNullOrEmpty(sdOld.DejPopisZmen(sdOld, sdNew)))
                        {
                            sbAvaliste.AppendFormat("{0}{1}"
                                                    , Environment.NewLine
                                                    , sdOld.DejPopisZmen(sdOld, sdNew));
                        }
                    }
                }

                if (smenkaNew.PocetAvalistu != null && smenkaNew.PocetAvalistu.Value > 0)
                {
                    foreach (SmenkaDetail sdNew in smenkaNew.Avaliste)
                    {
                        // GetValueOrDefault makes a null old count behave like 0. Every new
                        // avalist is then described as added, with null as its old side.
                        if (smenkaOld.PocetAvalistu.GetValueOrDefault() != 0
                            && smenkaOld.Avaliste.Any(av => av.AvalistaId == sdNew.AvalistaId))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(sdNew.DejPopisZmen(null, sdNew)))
                        {
                            sbAvaliste.AppendFormat("{0}{1}"
                                                    , Environment.NewLine
                                                    , sdNew.DejPopisZmen(null, sdNew));
                        }
                    }
                }

                // The "Avalisté:" heading is added only when at least one avalist produced text.
                if (sbAvaliste.Length > 0)
                {
                    sbResult.AppendFormat("{0}Avalisté:{1}"
                                          , Environment.NewLine
                                          , sbAvaliste);
                }
            }

            if (sbResult.Length > 0)
            {
                return sbResult.ToString().Substring(Environment.NewLine.Length);
            }
            else
            {
                return sbResult.ToString();
            }
        }

        public override void Validate()
        {
            base.Validate();

            // Checks run only when PocetAvalistu is set. With PocetAvalistu = 2 and a list of one
            // entry, the message reads "(1) ... (PocetAvalistu = 2)". With no list and a count of
            // 0 there is no error.
            if (pocetAvalistu != null)
            {
                // Reads the field, not the property, so a list that was never created counts as
                // not entered instead of as empty.
                bool avalistiZadani = (!object.ReferenceEquals(null, avaliste));
                if (!avalistiZadani && pocetAvalistu.Value > 0 || avalistiZadani && avaliste.Count != pocetAvalistu.Value)
                {
                    IsValid = false;
                    AddToValidationInfo("Velikost seznamu avalistů ({0}) nesouhlasí se zadanou hodnotou (PocetAvalistu = {1})", avalistiZadani ? avaliste.Count : 0, pocetAvalistu.Value);
                }

                if (avalistiZadani)
                {
                    // Entries are numbered from 1 in the messages. All entries are validated, so
                    // every invalid one is reported, not just the first.
                    int i = 0;
                    foreach (SmenkaDetail sd in avaliste)
                    {
                        i++;
                        sd.Validate();
                        if (!sd.IsValid.Value)
                        {
                            AddToValidationInfo("Avalista č. {0} je nevalidní:{1}", i, sd.ValidationInfo);
                            IsValid = false;
                        }
                    }
                }
            }
            else if (vystavceId == null)
            {
                IsValid = false;
                AddMandatoryMemberNotDefinedToValidationInfo("Výstavce");
            }
        }


        protected override void NactiZavisleObjekty()
        {
            base.NactiZavisleObjekty();

            if (!base.IsLoaded)
            {
                return;
            }


            // Avalist rows are fetched only for a non-null, non-zero count. Otherwise the avaliste
            // field keeps its previous value.
            if (pocetAvalistu != null)
            {
                if (pocetAvalistu != 0 && pocetAvalistu != null)
                {
                    NactiAvalisty(this.Id);
                }
            }

            // The issuer lookup runs on every successful base load. A null result records
            // mLastError and clears mIsLoaded.
            vystavce = SubjectDirectoryAdapter.GetPartnerByIdPartner(this.DRAVIDOR, vystavceId.Value, "KZ");
            if (object.ReferenceEquals(null, vystavce))
            {
                mLastError = new Exception(String.Format("Vystavce (Id={0}) is not loaded.", vystavceId.Value));
                mIsLoaded = false;
                return;
            }
        }





        private void NactiAvalisty(Int64 idZajisteni)
        {
            SmenkaDetail smd = new SmenkaDetail(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage);
            // Builds the filter "<column> = <id>" from the column mapped to
            // SmenkaDetail.IdZajisteni. For id 42 the filter is "<that column> = 42".
            string where = string.Format("{0} = {1}"
                                         , DataHelper.GetColumnName_By_PropertyName<SmenkaDetail>("IdZajisteni")
                                         , idZajisteni);

            // Replaces the avaliste field with a freshly read list. The factory gives each row the
            // same connections and language as this record.
            avaliste = smd.GetObjectList<SmenkaDetail>(() => new SmenkaDetail(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage), this.DRAVIDOR, where, null);
        }

        #endregion
    }
}
