/*
 * Saves a Zajisteni and its dependent records, and keeps the discount and derived amounts that go
 * with it. SaveEx runs the steps in this order: it checks the type, loads the stored state,
 * settles the discount, recomputes RV, stamps the editor and time, validates and rounds. It then
 * picks one write path: SaveNew for a record never stored, UpdateWithoutVersion or
 * UpdateChangedType to change the current row, or UpdateWithVersion to close the old row and store
 * a new version. Each path opens a transaction only when none is open, saves the base row and then
 * SaveRelations, and commits only for a positive result. The three lock fields AktualizujeId,
 * historieUlohaId and DatumZacatkuAktualizace are set by SetLocked, cleared by SetUnlocked, and
 * reset on every new row.
 */
using System;
using System.Collections.Generic;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using System.Linq;
using System.Text;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public abstract partial class Zajisteni : KZ_ZakladniEntita
    {
        /// <summary>
        /// Any failure before the dispatch at the end throws, so nothing is written. The discount
        /// is settled and RV recomputed before Validate, so validation sees the derived values.
        /// Rounding comes after validation, so the rounded amounts are the ones stored. Returns
        /// what the chosen write path returns: a positive id, or 0 when that path fails without
        /// throwing.
        /// </summary>
        private long SaveEx(bool saveAlways, long userId,
            Ciselniky.Ciselnik_Uloha.Uloha uloha, ZpusobUlozeni jak = ZpusobUlozeni.Vse)
        {
            long returnValue = 0;
            // Cleared so that LastError reflects only this attempt; SaveNew and UpdateChangedType
            // set it when they cannot open a transaction.
            mLastError = null;

            // NastavDiskont reads typZajisteniId.Value, so a missing type is recorded as a missing
            // mandatory member and the save stops with an exception.
            if (!this.typZajisteniId.HasValue)
            {
                this.IsValid = false;
                base.AddMandatoryMemberNotDefinedToValidationInfo("TypZajisteniId");
                throw new Exception(string.Format("Ukládaná entita {0} není validní.", this.GetType().Name));
            }

            // Database time is used for this record's edit stamp and history start, and for the
            // end of the old row in UpdateWithVersion.
            var now = DB.GetDatabaseTime();

            Zajisteni old = null;
            if (this.Id > 0)
            {
                // The stored state is read into a fresh instance of the concrete subtype resolved
                // by Id, so the subtype needs a constructor taking these four arguments. The
                // change description and the discount check then compare against what is saved,
                // not against the edited object.
                old = (Zajisteni)Activator.CreateInstance(Zajisteni.GetTypeOfZajisteni(DRAVIDOR, DbLibWrapper, this.Id, CodeLanguage)
                    , DRAVIDOR, DbLibWrapper, CodeLanguage, this.Id);

                if (!old.IsLoaded)
                {
                    base.ErrorInfo = string.Format("SaveEx - Chyba při načtení původního zajištění (Id={0}).", this.Id);
                    throw new Exception(string.Format("SaveEx - Chyba při načtení původního zajištění (Id={0}).", this.Id));
                }
            }

            // NastavDiskont returns false only when the type lookup fails; its ErrorInfo stays set
            // and a validation message is added before throwing.
            if (!NastavDiskont(old))
            {
                this.IsValid = false;
                base.AddToValidationInfo("Chyba při získávání diskontu.");

                throw new Exception("Chyba při získávání diskontu.");
            }

            // Runs after NastavDiskont so that RV uses the discount just settled; a null Diskont
            // would leave RV unchanged.
            PrepocitejPodleDiskontu();

            this.EditovalId = userId;
            this.DatumEditace = now;
            this.HistoriePlatnostOd = now;

            // A null IsValid counts as invalid, the same as false.
            Validate();
            if (this.IsValid == null || !this.IsValid.Value)
            {
                throw new Exception(string.Format("Ukládaná entita {0} není validní.", this.GetType().Name));
            }

            RoundAmounts();

            if (this.Id > 0)
            {
                // JenBaseBezVerze changes the current row unless the type changed;
                // UpdateChangedType is then given local time and ZpusobUlozeni.Vse, whatever jak
                // was. Every other mode goes through UpdateWithVersion with the database time.
                if (jak == ZpusobUlozeni.JenBaseBezVerze)
                {
                    returnValue = IsTypeChanged ? UpdateChangedType(old, userId, DateTime.Now, ZpusobUlozeni.Vse) : UpdateWithoutVersion(old, userId, uloha);
                }
                else
                {
                    returnValue = UpdateWithVersion(old, userId, now, jak);
                }
            }
            else
            {
                // An Id of 0 or less means the record has never been stored.
                returnValue = SaveNew(userId);
            }

            return returnValue;
        }

        /// <summary>
        /// Applies RoundToInt to the CZK and EUR pairs of ARV, RV, NCV and HRL.
        /// </summary>
        private void RoundAmounts()
        {
            ArvCZK = ArvCZK.RoundToInt();
            ArvEUR = ArvEUR.RoundToInt();
            RvCZK = RvCZK.RoundToInt();
            RvEUR = RvEUR.RoundToInt();
            NcvCZK = NcvCZK.RoundToInt();
            NcvEUR = NcvEUR.RoundToInt();
            HrlCZK = HrlCZK.RoundToInt();
            HrlEUR = HrlEUR.RoundToInt();
        }

        /// <summary>
        /// ulozi zajisteni (pouze base tabulky bez vazeb a verzi) pri editaci karty zajisteni
        /// </summary>
        /// <param name="userId">uživatel, který volá metodu</param>
        /// <returns>id zajisteni</returns>
        private long UpdateWithoutVersion(Zajisteni old, long userId, Ciselniky.Ciselnik_Uloha.Uloha uloha)
        {
            // lockLock keeps two threads from running this update at once. The current row is read
            // again through ZajisteniPure, and the update goes ahead only when that row still has
            // this Id. Otherwise ErrorInfo is set and 0 is returned with nothing written.
            lock (lockLock)
            {
                long returnValue = 0;

                // za target je vzat záznam z view, aktuálni verze
                ZajisteniPure target = new ZajisteniPure(DRAVIDOR, DbLibWrapper, CodeLanguage, this.Id, true);
                if (this.Id == target.Id)
                {
                    bool needTransaction = false;
                    try
                    {
                        // When the record is and stays in the StavRozpracovany state, the edit
                        // lock must be released first. If SetUnlocked refuses, 0 is returned
                        // before any transaction is opened, so nothing needs rolling back.
                        if (old.stavZajisteniId == StavRozpracovany
                                && this.stavZajisteniId == StavRozpracovany
                                && !SetUnlocked(userId, uloha))
                            return returnValue;

                        // A transaction is begun, and later committed or rolled back, only when
                        // the caller has none open; inside an outer transaction that decision
                        // stays with the caller.
                        needTransaction = !this.DB.IsTransactionOpen;
                        if (needTransaction && (!this.DB.BeginTransaction()))
                        {
                            throw new Exception("Nepodařilo se otevřít transakci.");
                        }

                        Zajisteni novaKarta = GetPreviousZajisteni(DRAVIDOR, this, CodeLanguage);

                        // The false argument switches off the history-text check that the
                        // versioned paths take from the HlidatTextHistorie flag. An empty
                        // description is stored as "beze změn".
                        string changes = DejPopisZmen(old, this, false, novaKarta);
                        this.HistoriePopisZmen = changes.Length == 0 ? "beze změn" : changes;

                        // A relation failure throws here, so the catch also rolls back the base
                        // row saved just before it.
                        returnValue = Save(true, typeof(Zajisteni), true, userId);
                        if ((returnValue > 0) && (!SaveRelations(userId)))
                        {
                            throw new Exception("SaveRelations - chyba při update vazeb.");
                        }

                        if (needTransaction)
                        {
                            if (returnValue > 0)
                            {
                                DB.CommitTransaction();
                            }
                            else
                            {
                                DB.RollbackTransaction();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        if (needTransaction)
                        {
                            DB.RollbackTransaction();
                        }

                        throw new Exception(ex.Message, ex);
                    }
                }
                else
                {
                    // No write happens on this path, and 0 is returned.
                    base.ErrorInfo = string.Format("Nelze provést update na neaktuálním záznamu (Id ={0}).", Id);
                }

                return returnValue;
            } //konec zakazu vicenasobneho spusteni caasti
        }

        private long SaveNew(long userId)
        {
            // saveLock keeps two threads from inserting at once, including the generation of
            // KodZajisteni below.
            lock (saveLock)
            {
                long returnValue = 0;

                // A new record starts at version 1 with the change text set and no edit lock.
                this.HistoriePopisZmen = "Založena nová karta zajištění";
                this.CisloVerze = 1;
                this.AktualizujeId = null;
                this.historieUlohaId = null;
                this.DatumZacatkuAktualizace = null;

                // The generated code is assigned and tested in one step. A null or empty code
                // returns 0 before any database access.
                if (string.IsNullOrEmpty(this.KodZajisteni = GenerujKodZajisteni()))
                {
                    return returnValue;
                }

                bool needTransaction = false;
                try
                {
                    // Failing to open the transaction is reported through mLastError and a 0
                    // result, not through an exception.
                    needTransaction = !DB.IsTransactionOpen;
                    if (needTransaction && (!DB.BeginTransaction()))
                    {
                        mLastError = new Exception("Nepodařilo se otevřít transakci.");
                        return returnValue;
                    }

                    returnValue = Save(true, typeof(Zajisteni), true, userId);

                    // A relation failure turns the result into 0, so the block below rolls the
                    // inserted base row back.
                    if (returnValue > 0 && !SaveRelations(userId))
                    {
                        returnValue = 0;
                    }

                    if (needTransaction)
                    {
                        if (returnValue > 0)
                        {
                            DB.CommitTransaction();
                        }
                        else
                        {
                            DB.RollbackTransaction();
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (needTransaction)
                    {
                        DB.RollbackTransaction();
                    }

                    throw new Exception(ex.Message, ex);
                }

                return returnValue;
            } //konec zakazu vicenasobneho spusteni caasti
        }

        /// <summary>
        /// Marks the record as being edited by userId in task uloha by filling the three lock
        /// fields. It changes only this object and writes nothing to the database. On refusal the
        /// object is left unloaded with Id 0 and the reason goes to ErrorInfo, so a later SaveEx on
        /// it would take the SaveNew path.
        /// </summary>
        internal bool SetLocked(long userId, Ciselniky.Ciselnik_Uloha.Uloha uloha)
        {
            if (!IsLoaded)
                return false;

            string error;
            if (!UserCanLock(userId, uloha, out error))
            {
                mIsLoaded = false;
                mID = 0; //problemove????? - kvuli Load v save
                ErrorInfo = error;
                return false;
            }

            if (!CanBeLocked(out error))
            {
                mIsLoaded = false;
                mID = 0; //problemove????? - kvuli Load v save
                ErrorInfo = error;
                return false;
            }

            AktualizujeId = userId;
            // The lock stores the numeric value of the task enum.
            historieUlohaId = (long)uloha;
            // Database time, so that lock start times do not depend on the client clock.
            DatumZacatkuAktualizace = DB.GetDatabaseTime();

            return true;
        }

        internal bool SetUnlocked(long userId, Ciselniky.Ciselnik_Uloha.Uloha uloha)
        {

            // Needs either a loaded object or one whose Id was forced.
            if (!IsLoaded && !IsIDForced)
                return false;

            if (!this.aktualizujeId.HasValue) // neni treba unlockovat - jiz je unlockovany
            {
                // Only the two companion fields are cleared, and the permission checks are
                // skipped.
                this.historieUlohaId = null;
                this.DatumZacatkuAktualizace = null;
                return true;
            }

            string error;
            // Both the user check and the record check must pass. On refusal the lock fields are
            // left unchanged and the reason is put in ErrorInfo.
            if (!UserCanUnlock(userId, uloha, out error))
            {
                ErrorInfo = error;
                return false;
            }

            if (!CanBeUnlocked(out error))
            {
                ErrorInfo = error;
                return false;
            }

            // Changes only the in-memory fields; the row is unlocked once the object is saved.
            this.AktualizujeId = null;
            this.historieUlohaId = null;
            this.DatumZacatkuAktualizace = null;

            return true;
        }

        /// <summary>
        /// Keeps the stored row as closed history and writes the current state as a separate row.
        /// The old row gets the editor, is deactivated, and its validity ends one second before now
        /// so the two periods do not overlap. For example, now 10:00:00 gives an end of 09:59:59.
        /// CisloVerze is not changed here.
        /// </summary>
        private long UpdateChangedType(Zajisteni old, long userId, DateTime now, ZpusobUlozeni jak)
        {
            long returnValue = 0;

            bool needTransaction = false;
            try
            {
                old.EditovalId = userId;
                old.DatumEditace = now;
                old.HistoriePlatnostDo = now.AddSeconds(-1);
                old.IsActive = false;

                needTransaction = !DB.IsTransactionOpen;
                if (needTransaction && (!DB.BeginTransaction()))
                {
                    mLastError = new Exception("Nepodařilo se otevřít transakci.");
                    return returnValue;
                }

                // The old row is saved first; the new row is written only if that succeeded.
                if ((returnValue = old.Save(true, typeof(Zajisteni), true, userId)) > 0)
                {
                    // Id and the lock fields are cleared so that the following Save stores the
                    // current state as a new row that does not carry the edit lock.
                    this.Id = 0;
                    this.AktualizujeId = null;
                    this.historieUlohaId = null;
                    this.DatumZacatkuAktualizace = null;
                    this.historiePopisZmen = old.historiePopisZmen;

                    Zajisteni novaKarta = GetPreviousZajisteni(DRAVIDOR, this, CodeLanguage);
                    string changes = DejPopisZmen(old, this, ((jak & Zajisteni.ZpusobUlozeni.HlidatTextHistorie) == Zajisteni.ZpusobUlozeni.HlidatTextHistorie), novaKarta);
                    this.HistoriePopisZmen = changes.Length == 0 ? "beze změn" : changes;
                    returnValue = Save(true, typeof(Zajisteni), true, userId);

                    // Relations are saved only when the base save left no LastError. A relation
                    // failure makes the result 0, which rolls back both rows.
                    if ((returnValue > 0) && (object.ReferenceEquals(LastError, null)) && (!SaveRelations(userId)))
                    {
                        returnValue = 0;
                    }

                    if (needTransaction)
                    {
                        if (returnValue > 0)
                        {
                            DB.CommitTransaction();
                        }
                        else
                        {
                            DB.RollbackTransaction();
                        }
                    }
                }
                else
                {
                    // If the old row cannot be saved, ErrorInfo is set and 0 is returned without
                    // an exception.
                    if (needTransaction)
                    {
                        DB.RollbackTransaction();
                    }

                    ErrorInfo = "Save(Update) - chyba při ukládání/odemykání původní verze.";
                }
            }
            catch (Exception ex)
            {
                if (needTransaction)
                {
                    DB.RollbackTransaction();
                }

                throw new Exception(ex.Message, ex);
            }

            return returnValue;
        }

        /// <summary>
        /// ulozi zajisteni (Vc. ulozeni limity a dluzniky) pri edtaci v karte uveru nebo pri zmene v AFO
        /// </summary>
        /// <param name="old">Původní verze</param>
        /// <param name="userId">uživatel, který volá metodu</param>
        /// <returns>id zajisteni</returns>
        private long UpdateWithVersion(Zajisteni old, long userId, DateTime now, ZpusobUlozeni jak)
        {
            // Uses the same two-row scheme as UpdateChangedType, with two differences: the old row
            // stays active and only gets its validity end, and the new row gets the next version
            // number. Failures throw rather than return 0, after the catch rolls back a
            // transaction this method opened.
            long returnValue = 0;

            bool needTransaction = false;
            try
            {
                Zajisteni novaKarta;

                old.EditovalId = userId;
                old.DatumEditace = now;
                old.HistoriePlatnostDo = now.AddSeconds(-1);

                needTransaction = !DB.IsTransactionOpen;
                if (needTransaction && (!DB.BeginTransaction()))
                {
                    throw new Exception("Nepodařilo se otevřít transakci.");
                }

                if ((returnValue = old.Save(true, typeof(Zajisteni), true, userId)) > 0)
                {
                    // IdZajisteniOld makes SaveRelations copy the question data from the old row
                    // instead of saving limits again. NactiZavisleObjekty is called while Id still
                    // holds the old row's id.
                    IdZajisteniOld = old.Id;
                    NactiZavisleObjekty();
                    this.Id = 0;

                    // Provider ids are cleared so that they are not bound to the old row's
                    // records.
                    foreach (Poskytovatel poskytovatel in this.poskytovatele)
                    {
                        poskytovatel.Id = 0;
                    }

                    this.AktualizujeId = null;
                    this.historieUlohaId = null;
                    this.DatumZacatkuAktualizace = null;

                    novaKarta = GetPreviousZajisteni(DRAVIDOR, this, CodeLanguage);
                    string changes = DejPopisZmen(old, this, ((jak & Zajisteni.ZpusobUlozeni.HlidatTextHistorie) == Zajisteni.ZpusobUlozeni.HlidatTextHistorie), novaKarta);
                    this.HistoriePopisZmen = changes.Length == 0 ? "beze změn" : changes;

                    // The version number follows the old row's: 3 becomes 4, and a null stays
                    // null.
                    this.CisloVerze = old.CisloVerze == null ? (int?)null : old.CisloVerze + 1;
                    returnValue = Save(true, typeof(Zajisteni), true, userId);

                    // The relation failure is thrown with mLastError as the inner exception, so
                    // the catch rolls back both rows.
                    if ((returnValue > 0) && (object.ReferenceEquals(LastError, null)) && (!SaveRelations(userId)))
                    {
                        throw new Exception("SaveRelations - chyba při update vazeb.", mLastError);
                    }

                    if (needTransaction)
                    {
                        if (returnValue > 0)
                        {
                            DB.CommitTransaction();
                        }
                        else
                        {
                            DB.RollbackTransaction();
                        }
                    }
                }
                else
                {
                    if (needTransaction)
                    {
                        DB.RollbackTransaction();
                    }

                    ErrorInfo = "Save(Update) - chyba při ukládání/odemykání původní verze.";
                    throw new Exception("Save(Update) - chyba při ukládání/odemykání původní verze.");
                }
            }
            catch (Exception ex)
            {
                if (needTransaction)
                {
                    DB.RollbackTransaction();
                }

                throw new Exception(ex.Message, ex);
            }

            return returnValue;
        }


        /// <summary>
        /// Stores the dependent records for the current Id. Each provider is cloned, tied to this
        /// IdPlace and Id, validated and saved. An invalid or failed provider throws, and the
        /// calling write path turns that into a rollback. This implementation never returns false:
        /// every failure is an exception.
        /// </summary>
        protected virtual bool SaveRelations(long userId)
        {
            if (!ReferenceEquals(null, Poskytovatele))
            {
                Poskytovatel newPos;

                foreach (Poskytovatel poskytovatel in Poskytovatele)
                {
                    newPos = poskytovatel.Clone(DbLibWrapper);
                    newPos.IdPlace = this.IdPlace;
                    newPos.ZajisteniId = this.Id;
                    newPos.Validate();

                    if (!newPos.IsValid.Value)
                    {
                        base.AddToValidationInfo("Validační chyba při ukládání poskytovatelů:'{0}'", newPos.ValidationInfo);
                        throw new Exception(string.Format("Validační chyba při ukládání poskytovatelů:'{0}'", newPos.ValidationInfo));
                    }

                    if (newPos.Save(userId) == 0
                        || (!ReferenceEquals(newPos.LastError, null)))
                    {
                        throw new Exception(string.Format("Chyba při ukládání poskytovatelů:'{0}'", newPos.LastError));
                    }
                }
            }

            // Local time is the cut-off for which limits are already in force.
            DateTime tValue = System.DateTime.Now;

            if (IdZajisteniOld.HasValue)
            {
                // For a new version the question records and their limit links are copied from the
                // old row's id to the new one, with LimityADluznici passed to the limit copy. The
                // limits themselves are not saved again.
                BaselII.TvrdaOtazka.CopyToNewVersion(this.DbLibWrapper.DBLib, (long)IdZajisteniOld, this.Id);
                BaselII.OtazkaLimit.CopyToNewVersion((long)IdZajisteniOld, this.Id, this.LimityADluznici, DbLibWrapper, userId);
            }
            else if (this.LimityADluznici != null && this.LimityADluznici.Count > 0)
            { // je to prvni verze zajisteni -> ma i limity
                LimitDluznik newLimit;

                foreach (LimitDluznik ld in this.LimityADluznici)
                {
                    // Limits whose PlatnostOd is later than now are skipped and not saved with the
                    // first version.
                    if (ld.PlatnostOd > tValue)
                    {
                        continue;
                    }

                    newLimit = ld.Clone(DbLibWrapper, true);
                    // In this branch IdZajisteniOld is null, so ZajisteniId is always the new Id.
                    newLimit.ZajisteniId = IdZajisteniOld == null ? this.Id : (long)this.IdZajisteniOld;
                    newLimit.Validate();

                    if (newLimit.IsValid.Value == false)
                    {
                        base.AddToValidationInfo("Validační chyba při ukládání limitů a dlužníků:'{0}'", newLimit.ValidationInfo);
                        throw new Exception(string.Format("Validační chyba při ukládání limitů a dlužníků:'{0}'", newLimit.ValidationInfo));
                    }

                    if (newLimit.Save(userId) == 0
                        || (!ReferenceEquals(newLimit.LastError, null)))
                    {
                        throw new Exception(string.Format("Chyba při ukládání limitů a dlužníků:'{0}'", newLimit.LastError));
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Nastavi HRL ziskanou: z limitu a Dluzniku zajisteni daneho typu (typy podle skupin zajisteni - premisovaci, zemedelska atd. , resp. ID v ciselniku Ciselnik_TypPodkladu))
        /// </summary>
        private void NastavHRLPodleLimituADluzniku(long id)
        {
            // HRL becomes the sum over the limits. For example, limits with HrlCzk 100 and 250
            // give HrlCZK 350. When no limits are held, they are loaded by id at database time.
            // When there are still none, HRL is left as it was.
            List<LimitDluznik> ldsettemp = this.LimityADluznici;

            if (ReferenceEquals(ldsettemp, null) || ldsettemp.Count == 0)
            {
                ldsettemp = DejLimityADluzniky(id, DB.GetDatabaseTime(), CodeLanguage);
            }

            if (!ReferenceEquals(ldsettemp, null) && ldsettemp.Count > 0)
            {
                this.HrlCZK = this.HrlEUR = 0;
                foreach (LimitDluznik ld in ldsettemp)
                {
                    this.HrlCZK += ld.HrlCzk;
                    this.HrlEUR += ld.HrlEur;
                }
            }

            // The list used is stored back, so limits loaded here are kept on the object; this can
            // be null if the load returned null.
            this.LimityADluznici = ldsettemp;
        }

        public void NastavARV()
        {
            // ARV is NCV minus HRL, so NCV 1000 and HRL 300 give ARV 700.
            this.ArvCZK = this.ncvCZK - this.hrlCZK;
            this.ArvEUR = this.ncvEUR - this.hrlEUR;

            // The currency defaults to 1 only when none is set.
            if (!this.arvMenaId.HasValue)
            {
                this.arvMenaId = 1; // Kc
            }
        }

        public void PrepocitejPodleDiskontu()
        {
            // A null discount leaves RV as it is.
            if (this.Diskont == null)
            {
                return;
            }

            // The percentage becomes a factor, so Diskont 20 gives 0.8, and NCV 1000 then gives RV
            // 800.
            decimal diskont = 1 - ((decimal)this.Diskont.Value * 1) / 100;

            this.rvCZK = this.ncvCZK * diskont;
            this.rvEUR = this.ncvEUR * diskont;
        }

        public bool NastavDiskont(Zajisteni old)
        {
            // Needs typZajisteniId to have a value; SaveEx checks this before calling. Returns
            // false only when this type cannot be loaded, and true on every other path.
            Ciselnik_TypZajisteni typZajisteni = new Ciselnik_TypZajisteni(DbLibWrapper, CodeLanguage, (long)this.typZajisteniId.Value);
            if (!typZajisteni.IsLoaded)
            {
                base.ErrorInfo = string.Format("NastavDiskont - Chyba při načtení typu zajištění (Id={0}).", this.typZajisteniId);
                return false;
            }

            int? diskont;

            // The type id is cast to SkupinyZajisteni_Typy. The listed bond and receivable types
            // cast this object to Pohledavka, so for those types it must be one.
            switch ((SkupinyZajisteni_Typy)this.typZajisteniId.Value)
            {
                case SkupinyZajisteni_Typy.Obligace_VladniTrzniKnizni:
                case SkupinyZajisteni_Typy.Obligace_VladniTrzniNeknizni:
                case SkupinyZajisteni_Typy.Obligace_VladniNetrzniKnizni:
                case SkupinyZajisteni_Typy.Obligace_VladniNetrzniNeknizni:
                case SkupinyZajisteni_Typy.Obligace_NebankovniTrzniKnizni:
                case SkupinyZajisteni_Typy.Obligace_NebankovniTrzniNeknizni:
                case SkupinyZajisteni_Typy.Obligace_NevladniNetrzniKnizni:
                case SkupinyZajisteni_Typy.Obligace_NevladniNetrzniNeknizni:
                case SkupinyZajisteni_Typy.Obligace_BankovniTrzniKnizni:

                case SkupinyZajisteni_Typy.Pohledavky_PresMezeKonc:
                case SkupinyZajisteni_Typy.Pohledavky_PresMezeKryty:
                case SkupinyZajisteni_Typy.Pohledavky_PresMezeNekonc:
                case SkupinyZajisteni_Typy.Pohledavky_PresMezeNekryty:
                case SkupinyZajisteni_Typy.Pohledavky_DoBlizkou:
                case SkupinyZajisteni_Typy.Pohledavky_LimityNarokiveSplacene:
                case SkupinyZajisteni_Typy.Pohledavky_LimityNarokiveNesplacene:

                    int? zapsanoVReg = ((Pohledavka)this).ZapsanoVRegistru;
                    // Null register and evidence values are passed to the rate lookup as -1.
                    int iZapsani = zapsanoVReg == null ? -1 : (int)((Pohledavka)this).ZapsanoVRegistru;
                    int? evidenceVRIS = ((Pohledavka)this).EvidenceVRIS;
                    int iEvidence = (evidenceVRIS == null) ? -1 : (int)((Pohledavka)this).EvidenceVRIS;
                    diskont = Ciselnik_DiskontniSazby.GetDiskont(DbLibWrapperKZ, this.typZajisteniId.GetValueOrDefault(), iZapsani, iEvidence);
                    break;

                default:
                    // Every other type uses the minimal discount of its type record.
                    diskont = typZajisteni.MinimalniDiskont;
                    break;
            }

            // Both discounts are filled only when still null, so a discount already set on the
            // object is kept.
            this.DiskontKZ = this.DiskontKZ ?? diskont;
            this.Diskont = this.Diskont ?? diskont;

            // When the group and type match the stored row, the lookups below are skipped; they
            // run for new records or after a group or type change.
            if (!ReferenceEquals(old, null) && (this.skupinaZajisteniId.Equals(old.SkupinaZajisteniId)) && old.typZajisteniId.Equals(this.typZajisteniId))
            {
                return true;
            }

            StringBuilder logWhereBuffer = new StringBuilder();
            string sortOrderTemp = string.Empty;

            Movitost movit = old as Movitost;

            // Reached in group 2 only when Diskont is still null, that is, when the lookup above
            // also gave null.
            if (this.skupinaZajisteniId == 2
                && this.Diskont == null)
            {
                if (!ReferenceEquals(movit, null))
                {
                    // Single quotes are doubled because the code is placed inside a quoted SQL
                    // literal.
                    logWhereBuffer.AppendFormat("{0} = '{1}'", DataHelper.GetColumnName_By_PropertyName<Zajisteni>("KodZajisteni"), (movit.KodZajisteni ?? string.Empty).Replace("'", "''"));
                    // Finds every row with the same KodZajisteni, then takes the Supervize with
                    // the highest VerzeKarty among them. A found supervision sets Diskont, or 0
                    // when its own discount is null.
                    List<long> idsZajisteni = base.GetList<Movitost, long>(MapTableAttribute.GetTableAttribute(typeof(Movitost)).IdColumn, logWhereBuffer.ToString(), sortOrderTemp);

                    logWhereBuffer.Length = 0;
                    List<string> idsText = idsZajisteni.ConvertAll<string>(idZajisteni => idZajisteni.ToString());
                    logWhereBuffer.AppendFormat("{0} in ({1})", DataHelper.GetColumnName_By_PropertyName<Supervize>("ZajisteniId"), string.Join(",", idsText.ToArray()));
                    sortOrderTemp = string.Format("{0} desc", DataHelper.GetColumnName_By_PropertyName<Supervize>("VerzeKarty"));

                    Supervize supervize = base.GetObjectList<Supervize>(() => new Supervize(DRAVIDOR, DbLibWrapper, CodeLanguage),
                                    DRAVIDOR, logWhereBuffer.ToString(), sortOrderTemp).FirstOrDefault();

                    if (supervize != null)
                    {
                        this.Diskont = supervize.Diskont ?? 0;
                        return true;
                    }
                }
                else
                {
                    // With no Movitost in old, this object's category values are used.
                    movit = this as Movitost; // v parametru old nemusi byt predek entity definovan
                }

                // When old is a Movitost and no supervision row was found, movit still refers to
                // old, so both category lookups use old's values.
                if (movit.PodkategorieId != null)
                {
                    logWhereBuffer.Length = 0;
                    logWhereBuffer.AppendFormat(string.Format(@"{0} = {1}", MapTableAttribute.GetTableAttribute(typeof(Ciselnik_Podkategorie)).IdColumn, movit.PodkategorieId.Value));
                    logWhereBuffer.AppendFormat(string.Format(@" AND {0} = {1}", DataHelper.GetColumnName_By_PropertyName<Ciselnik_Podkategorie>("KategorieId"), movit.KategorieId.Value));

                    // SingleOrDefault throws when more than one subcategory row matches.
                    var PK = ZakladniEntita.GetObjectList<Ciselnik_Podkategorie>(DRAVIDOR,
                                    DbLibWrapper, logWhereBuffer.ToString(), null, CodeLanguage).SingleOrDefault();

                    if (PK != null)
                    {
                        this.Diskont = PK.MinimalniDiskont;
                        return true;
                    }
                }


                logWhereBuffer.Length = 0;
                // Falls back to the category row for this category and type. If none is found,
                // Diskont stays null here.
                logWhereBuffer.AppendFormat(string.Format(@"{0} = {1}", MapTableAttribute.GetTableAttribute(typeof(Ciselnik_KategorieMovitosti)).IdColumn, movit.KategorieId.Value));
                logWhereBuffer.AppendFormat(string.Format(@" AND {0} = {1}", DataHelper.GetColumnName_By_PropertyName<Ciselnik_KategorieMovitosti>("TypZajisteniId"), movit.TypZajisteniId.Value));

                var KMT = ZakladniEntita.GetObjectList<Ciselnik_KategorieMovitosti>(DRAVIDOR,
                                DbLibWrapper, logWhereBuffer.ToString(), null, CodeLanguage).SingleOrDefault();

                if(KMT!=null)
                    this.Diskont = KMT.MinimalniDiskont;
            }

            // Any discount still unresolved becomes 0, which makes RV equal to NCV.
            if (this.Diskont == null)
            {
                this.Diskont = 0;
            }

            return true;
        }


        /// <summary>
        /// znazorní jestli se sloupec nachází v neporovnávaných věcech
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private Boolean JeVNeporovnavanych(string str)
        {
            // Returns true for the seven named columns, matched with HelperCommon.PorovnejStringy,
            // and for any column whose name starts with HISTORIE_P.
            if (HelperCommon.PorovnejStringy(str, "LASTMODIFIED") == 0 ||
            HelperCommon.PorovnejStringy(str, "ISACTIVE") == 0 ||
            HelperCommon.PorovnejStringy(str, "SPAROVANA_S_KOD") == 0 ||
            HelperCommon.PorovnejStringy(str, "DATUM_EDITACE") == 0 ||
            HelperCommon.PorovnejStringy(str, "AKTUALIZUJE") == 0 ||
            HelperCommon.PorovnejStringy(str, "DATUM_ZACATKU_AKTUALIZACE") == 0 ||
            HelperCommon.PorovnejStringy(str, "CISLO_VERZE") == 0)
                return true;
            // StartsWith with InvariantCulture is case-sensitive, so a lower-case prefix does not
            // match here.
            if (str.StartsWith("HISTORIE_P", StringComparison.InvariantCulture))
                return true;
            return false;
        }
    }
}
