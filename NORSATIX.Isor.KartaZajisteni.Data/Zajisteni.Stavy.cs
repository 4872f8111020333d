using System;
using System.Collections.Generic;

using System.Runtime.Serialization;

using cz.belletix.db;

using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public abstract partial class Zajisteni : KZ_ZakladniEntita, ISerializable
    {
        #region Constants
        /// <summary>
        /// Stav 'Rozpracovaný'.
        /// </summary>
        private const int StavRozpracovany = 191;
        /// <summary>
        /// Stav 'Spárovaný'.
        /// </summary>
        private const int StavSparovany = 192;
        /// <summary>
        /// Stav 'Ukončený'.
        /// </summary>
        private const int StavUkonceny = 193;
        /// <summary>
        /// Stav 'Ověřený'.
        /// </summary>
        private const int StavOvereny = 1194;
        /// <summary>
        /// Stav 'Zneplatněný' z rozpracovaného stavu.
        /// </summary>
        private const int StavZneplatnenRozpracovany = 1195;
        /// <summary>
        /// Stav 'Zneplatněný' z ověřeného stavu.
        /// </summary>
        private const int StavZneplatneny = 1196;
        #endregion Constants

        #region Methods

        /// <summary>
        /// Spáruje toto zajištění s definovaným.
        /// </summary>
        /// <param name="sparovatS">Id párovaného zajištění. Aktuální objekt se spáruje s daným objektem.</param>
        /// <param name="userId">Uživatel provádějící spárování.</param>
        /// <returns><value>true</value> pokud Ok jinak <value>false</value>.</returns>
        public bool SparujS(long sparovatS, long userId, Ciselnik_Uloha.Uloha uloha)
        {
            var res = false;
            var zajisteni = null as Zajisteni;

            // ZajisteniPure is refused before any role or database check, so a bare-table instance
            // can never take part in pairing.
            if (GetType() == typeof(ZajisteniPure))
            {
                ErrorInfo = "Nelze párovat typ ZajisteniPure.";
                return res;
            }

            string canJoinUserResult;
            if (!UserCanJoin(userId, out canJoinUserResult))
            {
                ErrorInfo = canJoinUserResult;
                return res;
            }

            if (DbLibWrapper == null)
            {
                ErrorInfo = "DAO není definován, nelze provést spárování.";
                return res;
            }

            var closeT = false;
            try
            {
                // The transaction is opened here only when none is already open. closeT records
                // ownership, so commit or rollback happens only when this method opened it. A
                // caller's transaction is left for the caller to finish.
                if (closeT = !DB.IsTransactionOpen)
                    if (!DB.BeginTransaction())
                    {
                        mLastError = new Exception("Nepodařilo se otevřít transakci.");
                        return res;
                    }

                // The join check runs after the transaction opens, so the state and lock it reads
                // are the ones the following Lock and SaveEx act on within the same transaction.
                if (!CanBeJoined(userId, out canJoinUserResult))
                {
                    ErrorInfo = string.Format("Zajištění nelze párovat - {0}", canJoinUserResult);
                    return res;
                }

                // Uzamknutí tohoto objektu.
                var idSelf = Lock(userId, uloha);

                // Lock returns null when the record cannot be loaded or is not the current row. It
                // has already set ErrorInfo, so this method returns false without overwriting it.
                if (!idSelf.HasValue || idSelf.Value <= 0)
                {
                    return res;
                }

                // Načtení párovaného zajištění do generického typu.
                zajisteni = Activator.CreateInstance(GetTypeOfZajisteni(DRAVIDOR, DbLibWrapper, sparovatS, CodeLanguage), DRAVIDOR, DbLibWrapper, CodeLanguage, sparovatS) as Zajisteni;
                if (!zajisteni.IsLoaded)
                {
                    if (ReferenceEquals(zajisteni.LastError, null) == false)
                        mLastError = new Exception(string.Format("Chyba při načítání zajištění, se kterým se páruje. Viz InnerException"), zajisteni.LastError);
                    ErrorInfo = string.Format("Chyba při načítání zajištění, se kterým se páruje:{0}", zajisteni.ErrorInfo);

                    return res;
                }

                // Uzamknutí párovaného zajištění.
                var idWithModel = zajisteni.Lock(userId, uloha);

                // The partner is locked before its join check, so the check below skips the lock
                // test (false). By then the lock belongs to this user anyway.
                if (!idWithModel.HasValue || idWithModel.Value <= 0)
                {
                    return res;
                }

                // Kontrola, zda lze spárovat.
                if (!zajisteni.CanBeJoined(userId, false, out canJoinUserResult))
                {
                    ErrorInfo = string.Format("Zajištění, se kterým se páruje, nelze párovat - {0}", canJoinUserResult);
                    return res;
                }

                // Validace aktuálního zajištění.
                Validate();
                // IsValid is read with .Value right after Validate(), which is expected to have
                // set it. The transaction owned here rolls back in finally because res is still
                // false.
                if (!IsValid.Value)
                {
                    mLastError = new Exception(
                        String.Format("Párované zajištění (Id={0}) není validní.", idSelf)
                        );
                    AddToValidationInfo("Párované zajištění (Id={0}) není validní:{1}.", idSelf, ValidationInfo);

                    return res;
                }

                // Validace párovaného zajištění.
                zajisteni.Validate();
                if (!zajisteni.IsValid.Value)
                {
                    AddToValidationInfo("Zajištění (Id={0}), se kterým se páruje, není validní:{1}.", zajisteni.Id, zajisteni.ValidationInfo);

                    return res;
                }

                // svoji limity a dlužníky z párujícího zajištění přerozdělím sobě...
                var limityADluzniciSelf = DejLimityADluzniky(idSelf.Value, DB.GetDatabaseTime(), CodeLanguage);
                limityADluzniciSelf.AddRange(zajisteni.LimityADluznici);
                zajisteni.LimityADluznici = limityADluzniciSelf;

                // Uložení párovaného zajištění.
                var rswm = zajisteni.SaveEx(true, userId, uloha, Zajisteni.ZpusobUlozeni.Nahradila);
                SparovanaS = rswm;
                if (rswm == 0)
                {
                    if (ReferenceEquals(zajisteni.LastError, null) == false)
                        mLastError = new Exception(string.Format("Zajištění (Id={0}), se kterým se páruje, se nepodařilo uložit. Viz InnerException.", zajisteni.Id), zajisteni.mLastError);
                    ErrorInfo = string.Format("Zajištění (Id={0}), se kterým se páruje, se nepodařilo uložit:{1}.", zajisteni.Id, zajisteni.ErrorInfo);
                    return res;
                }

                // Uložení tohoto zajištění.
                StavZajisteniId = StavSparovany;
                if (SaveEx(true, userId, uloha, Zajisteni.ZpusobUlozeni.Vse) <= 0)
                {
                    if (ReferenceEquals(LastError, null) == false)
                        mLastError = new Exception(string.Format("Párované zajištění (Id={0}) se nepodařilo uložit. Viz InnerException.", idSelf), mLastError);
                    ErrorInfo = string.Format("Párované zajištění (Id={0}) se nepodařilo uložit:{1}.", idSelf, zajisteni.ErrorInfo);
                    return res;
                }
                
                res = true;
            }
            catch (Exception ex)
            {
                // closeT is cleared after the rollback so finally does not try to roll back a
                // second time. The exception is rethrown wrapped, keeping the original as
                // InnerException.
                if (closeT)
                {
                    DB.RollbackTransaction();
                    closeT = false;
                }

                throw new Exception(ex.Message, ex);
            }
            finally
            {
                if (closeT)
                {
                    // Any early return above leaves res false, so every failure path after
                    // BeginTransaction rolls back the owned transaction.
                    if (res)
                        DB.CommitTransaction();
                    else
                        DB.RollbackTransaction();
                }
            }

            return res;
        }

        /// <summary>
        /// Vrací <value>true</value> pokud lze toto zajištění uzamknout. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="result">Popis problému, proč nelze zajištění uzamknout, pokud není možné.</param>
        /// <returns></returns>
        public bool CanBeLocked(out String result)
        {
            result = string.Empty;

            // Locking is allowed only from 'Rozpracovaný' or 'Ověřený', and never on a historical
            // row. A row is historical when historiePlatnostDo is set.
            if (stavZajisteniId != StavRozpracovany && stavZajisteniId != StavOvereny)
            {
                result = "Karta není ve stavu 'Aktivni'.";
                return false;
            }
            if (this.historiePlatnostDo != null)
            {
                result = "Karta je 'historická'.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Vrací <value>true</value> pokud lze toto zajištění odemknout. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="result">Popis problému, proč nelze zajištění odemknout, pokud není možné.</param>
        /// <returns></returns>
        public bool CanBeUnlocked(out String result)
        {
            result = string.Empty;

            // Unlocking accepts a different pair of states from locking: 'Rozpracovaný' or
            // 'Zneplatněný' reached from 'Rozpracovaný'. A card in 'Ověřený' passes CanBeLocked
            // but fails this check.
            if (stavZajisteniId != StavRozpracovany && stavZajisteniId != StavZneplatnenRozpracovany)
            {
                result = "Karta není ve stavu 'Aktivni'.";
                return false;
            }
            if (this.historiePlatnostDo != null)
            {
                result = "Karta je 'historická'.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Vrací <value>true</value> pokud lze toto zajištění párovat s jiným zajištěním. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může provádět toto spárování.</param>
        /// <param name="res">Informace o problému při párování.</param>
        /// <returns></returns>
        public bool CanBeJoined(long userId, out String res)
        {
            // This overload always includes the lock test, so a card locked by another user cannot
            // be joined.
            return CanBeJoined(userId, true, out res);
        }

        /// <summary>
        /// Vrací <value>true</value> pokud lze toto zajištění párovat s jiným zajištěním. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může provádět toto spárování.</param>
        /// <param name="lockTest">Provede se test na uzamčení jiným uživatelem?</param>
        /// <param name="res">Informace o problému při párování.</param>
        /// <returns></returns>
        public bool CanBeJoined(long userId, bool lockTest, out String res)
        {
            res = string.Empty;

            if (stavZajisteniId != StavOvereny && stavZajisteniId != StavRozpracovany)
            {
                res = "Karta není ve stavu 'Ověřený' nebo 'Rozpracovaný'.";
                return false;
            }
            if (this.historiePlatnostDo != null)
            {
                res = "Karta je 'historická'.";
                return false;
            }
            // A card with no lock owner (aktualizujeId null) passes. It fails only when the lock
            // is held by someone other than userId.
            if (lockTest && aktualizujeId.HasValue && aktualizujeId.Value != userId)
            {
                res = "Karta je uzamčena.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam uzamknout. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam uzamknout.</param>
        /// <param name="result">Informace o problému při uzamykání.</param>
        /// <returns></returns>
        public bool UserCanLock(long userId, Ciselnik_Uloha.Uloha uloha, out String result)
        {
            result = string.Empty;

            // Both the user and the task must match the current lock. A lock held by the same user
            // under a different uloha is still refused.
            if (this.aktualizujeId.HasValue && this.aktualizujeId.Value != userId)
            {
                result = string.Format("Zajištění je uzamčeno jiným uživatelem (Id = {0})", AktualizujeId);
                return false;
            }
            if (historieUlohaId.HasValue && historieUlohaId.Value != (int)uloha)
            {
                result = string.Format("Zajištění je uzamčeno pro jinou úlohu ({0})", Ciselnik_Uloha.GetNameById(historieUlohaId));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam Odemknout. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam odemknout.</param>
        /// <param name="result">Informace o problému při odemykání.</param>
        /// <returns></returns>
        public bool UserCanUnlock(long userId, Ciselnik_Uloha.Uloha uloha, out String result)
        {
            result = string.Empty;

            // Admin role bypasses both the user check and the task check. aktualizujeId.Value is
            // read without a HasValue check, so an unlocked record throws here rather than
            // returning false.
            if (this.aktualizujeId.Value != userId && !CommonUserDirectory.IsInRole((int)userId, KZ_Roles.Admin))
            {
                result = string.Format("Zajištění je uzamčeno jiným uživatelem (Id = {0}) a nemáte potřebná oprávnění k odemčení.", AktualizujeId);
                return false;
            }
            if (historieUlohaId.HasValue && historieUlohaId.Value != (int)uloha && !CommonUserDirectory.IsInRole((int)userId, KZ_Roles.Admin))
            {
                result = string.Format("Zajištění je uzamčeno pro jinou úlohu ({0}) a nemáte potřebná oprávnění k odemčení.", Ciselnik_Uloha.GetNameById(historieUlohaId));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může ukončit toto zajištění. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může provádet ukončení zajištění.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanTerminate(long userId, out String result)
        {
            result = String.Empty;

            // Termination is refused whenever any lock exists, including one held by the same
            // user. This differs from the join and lock checks, which accept the caller's own
            // lock.
            if (aktualizujeId.HasValue)
            {
                result = "Karta je uzamčena jiným uživatelem.";
                return false;
            }

            // The result string stays empty when the role check fails, so callers get false with
            // no message.
            return CommonUserDirectory.IsInRoles(
                userId, new List<String> { KZ_Roles.Admin, KZ_Roles.Special }, false);
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může ověřit toto zajištění. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může provádet ověření zajištění.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanOverit(long userId, out String result)
        {
            result = String.Empty;

            // Each of the four roles is enough on its own to verify a card. result is always left
            // empty.
            return CommonUserDirectory.IsInRoles(
                userId, new List<String>
                    {
                        KZ_Roles.LoanAdmin,
                        KZ_Roles.Risk,
                        KZ_Roles.AccountOfficer,
                        KZ_Roles.CollateralManagement
                    }, false);
        }
        
        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam zneplatnit. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam zneplatnit.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanZneplatnit(long userId, out String result)
        {
            result = String.Empty;

            return CommonUserDirectory.IsInRoles(
                userId, new List<String> { KZ_Roles.Special }, false);
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam znovu aktivovat. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam znovu aktivovat.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanZnovuaktivovat(long userId, out String result)
        {
            result = String.Empty;

            return CommonUserDirectory.IsInRoles(
                userId, new List<String> { KZ_Roles.Special }, false);
        }
        
        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam ukončit. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam ukončit.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanUkoncit(long userId, out String result)
        {
            result = String.Empty;

            return CommonUserDirectory.IsInRoles(
                userId, new List<String> { KZ_Roles.Special }, false);
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam vrátit do stavu Platný/Aktivní. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam vrátit.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanVratitMeziAktivni(long userId, out String result)
        {
            result = String.Empty;

            return CommonUserDirectory.IsInRoles(
                userId,
                new List<String> {KZ_Roles.Admin},
                false
                );
        }

        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může tento záznam Aktivovat. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může záznam aktivovat.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanActivate(long userId, out String result)
        {
            result = String.Empty;

            return CommonUserDirectory.IsInRoles(
                userId,
                new List<String> { KZ_Roles.Admin, KZ_Roles.Special },
                false);
        }
        
        /// <summary>
        /// Vrací <value>true</value> pokud uživatel může toto zajištění párovat. V opačném případě <value>false</value>.
        /// </summary>
        /// <param name="userId">Id uživatele, pro kterého se ověřuje zda může provádet toto spárování.</param>
        /// <param name="result">Informace o nemožnosti.</param>
        /// <returns></returns>
        public bool UserCanJoin(long userId, out String result)
        {
            result = String.Empty;

            // Despite the variable name, only the Special role is checked. Unlike the other
            // UserCan methods, this one fills result on refusal.
            var isAdmin = CommonUserDirectory.IsInRoles(
                userId,
                new List<String> { KZ_Roles.Special },
                false);

            result = isAdmin
                ? ""
                : string.Format("Uživatel není v roli '{0}'", KZ_Roles.Special);

            return isAdmin;
        }
        
        /// <summary>
        /// Vrací <value>true</value> pokud je načtený záznam historický. V opačném případě <value>false</value>.
        /// </summary>
        /// <returns></returns>
        public bool? IsHistoric()
        {
            // Three outcomes are possible. null means the row has no history start and its status
            // is unknown. true means an end date is set. false means the row is current.
            return historiePlatnostOd.HasValue ? (bool?)(historiePlatnostDo.HasValue) : null;
        }

        /// <summary>
        /// Ukončí Kartu zajištění.
        /// </summary>
        /// <param name="userId">Uživatel provádějící ukončení.</param>
        /// <returns>Pokud Ok Id provedené změny jinak <value>null</value>.</returns>
        public long? Ukoncit(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            // lockLock serialises state changes on this instance, so two threads cannot both pass
            // the state check and then save.
            lock (lockLock)
            {
                long? res = null;
                String result;

                // Only a verified card can be ended. The state check and the historical check come
                // before the role check, so their messages take precedence.
                if (stavZajisteniId != StavOvereny)
                {
                    ErrorInfo = "Karta není ve stavu 'Ověřený'.";
                    return null;
                }
                if (historiePlatnostDo != null)
                {
                    ErrorInfo = "Karta je 'historická'.";
                    return null;
                }
                if (!UserCanUkoncit (userId, out result))
                {
                    ErrorInfo = result;
                    return null;
                }
                                                
                stavZajisteniId = StavUkonceny;
                // On failure the in-memory state stays 'Ukončený' even though nothing was stored.
                // Callers should reload before retrying.
                res = SaveEx(false, userId, uloha, Zajisteni.ZpusobUlozeni.Vse);
                if (res <= 0 )
                {
                    return null;
                }
                
                return res;
            }
        }        

        /// <summary>
        /// Vrátí ukončenou Kartu zajištění do stavu Ověřený. 
        /// </summary>
        /// <param name="userId">Uživatel provádějící vrácení.</param>
        /// <returns>Pokud Ok Id provedené změny jinak <value>null</value>.</returns>
        public long? VratitMeziAktivni(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            lock (lockLock)
            {
                long? res = null;
                String result;

                if (stavZajisteniId != StavUkonceny)
                {
                    ErrorInfo = "Karta není ve stavu 'Ukončený'.";
                    return null;
                }
                if (historiePlatnostDo != null)
                {
                    ErrorInfo = "Karta je 'historická'.";
                    return null;
                }
                if (!UserCanVratitMeziAktivni(userId, out result))
                {
                    ErrorInfo = result;
                    return null;
                }

                // Returning a card to 'Ověřený' also clears the lock owner, the lock start and the
                // lock task, so the card comes back unlocked.
                stavZajisteniId = StavOvereny;
                aktualizujeId = null;
                datumZacatkuAktualizace = null;
                historieUlohaId = null;
                res = SaveEx(false, userId, uloha, Zajisteni.ZpusobUlozeni.Vse);
                if (res <= 0)
                {
                    return null;
                }

                return res;
            }
        }

        /// <summary>
        /// Ověří Kartu zajištění.
        /// </summary>
        /// <param name="userId">Uživatel provádějící ověření.</param>
        /// <returns>Pokud Ok Id provedené změny jinak <value>null</value>.</returns>
        public long? Overit(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            lock (lockLock)
            {
                long? res = null;
                String result;

                if (stavZajisteniId != StavRozpracovany)
                {
                    ErrorInfo = "Karta není ve stavu 'Rozpracovany'.";
                    return null;
                }
                if (historiePlatnostDo != null)
                {
                    ErrorInfo = "Karta je 'historická'.";
                    return null;
                }
                if (!UserCanOverit(userId, out result))
                {
                    ErrorInfo = result;
                    return null;
                }
                
                stavZajisteniId = StavOvereny;
                aktualizujeId = null;
                datumZacatkuAktualizace = null;
                historieUlohaId = null;
                // Verification saves with JenBaseBezVerze and the first argument set to true,
                // while the other transitions pass false and mostly use Vse.
                res = SaveEx(true, userId, uloha, Zajisteni.ZpusobUlozeni.JenBaseBezVerze);
                if (res <= 0)
                {
                    return null;
                }

                return res;
            }
        }

        /// <summary>
        /// Zneplatní Kartu zajištění.
        /// </summary>
        /// <param name="userId">Uživatel provádějící zneplatnění.</param>
        /// <returns>Pokud Ok Id provedené změny jinak <value>null</value>.</returns>
        public long? Zneplatnit(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            lock (lockLock)
            {
                long? res = null;
                String result;
                ZpusobUlozeni zpusobUlozeni;

                // Both starting states are accepted. The target state depends on which one
                // applies, so it can be reversed by Znovuaktivovat.
                if (stavZajisteniId != StavRozpracovany 
                    && stavZajisteniId != StavOvereny)
                {
                    ErrorInfo = "Karta není ve stavu 'Rozpracovany' nebo 'Ověřený'.";
                    return null;
                }
                if (historiePlatnostDo != null)
                {
                    ErrorInfo = "Karta je 'historická'.";
                    return null;
                }
                if (!UserCanZneplatnit(userId, out result))
                {
                    ErrorInfo = result;
                    return null;
                }

                zpusobUlozeni = ZpusobUlozeni.Vse;
                // Going from 'Ověřený' to 1196 saves everything. Going from 'Rozpracovaný' to 1195
                // saves only the base without a version, matching how a draft is saved.
                if (stavZajisteniId == StavOvereny)
                {
                    stavZajisteniId = StavZneplatneny;
                }
                else if (stavZajisteniId == StavRozpracovany)
                {
                    stavZajisteniId = StavZneplatnenRozpracovany;
                    zpusobUlozeni = ZpusobUlozeni.JenBaseBezVerze;
                }

                // Unlike VratitMeziAktivni, this clears the user lock but leaves historieUlohaId
                // in place.
                aktualizujeId = null;
                datumZacatkuAktualizace = null;
                res = SaveEx(false, userId, uloha, zpusobUlozeni);
                if (res <= 0)
                {
                    return null;
                }

                return res;
            }
        }

        /// <summary>
        /// Znovu aktivuje 'Zneplatnenou' Kartu zajištění.
        /// </summary>
        /// <param name="userId">Uživatel provádějící znovuaktivaci.</param>
        /// <returns>Pokud Ok Id provedené změny jinak <value>null</value>.</returns>
        public long? Znovuaktivovat(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            lock (lockLock)
            {
                long? res = null;
                String result;
                ZpusobUlozeni zpusobUlozeni;

                if (stavZajisteniId != StavZneplatneny
                    && stavZajisteniId != StavZneplatnenRozpracovany)
                {
                    ErrorInfo = "Karta není ve stavu 'Zneplatněný'.";
                    return null;
                }
                if (historiePlatnostDo != null)
                {
                    ErrorInfo = "Karta je 'historická'.";
                    return null;
                }
                if (!UserCanZnovuaktivovat(userId, out result))
                {
                    ErrorInfo = result;
                    return null;
                }

                zpusobUlozeni = ZpusobUlozeni.Vse;
                // This reverses Zneplatnit exactly. 1196 returns to 'Ověřený' with a full save,
                // and 1195 returns to 'Rozpracovaný' with a base-only save. No lock fields are
                // changed.
                if (stavZajisteniId == StavZneplatneny)
                {
                    stavZajisteniId = StavOvereny;
                }
                else if (stavZajisteniId == StavZneplatnenRozpracovany)
                {
                    stavZajisteniId = StavRozpracovany;
                    zpusobUlozeni = ZpusobUlozeni.JenBaseBezVerze;
                }
                
                res = SaveEx(false, userId, uloha, zpusobUlozeni);
                if (res <= 0)
                {
                    return null;
                }

                return res;
            }
        }

        /// <summary>
        /// Metoda pro uzamčení zajištění. Uložení vazby na WF a Uživatele.
        /// </summary>
        /// <param name="db_dravidor"></param>
        /// <param name="db"></param>
        /// <param name="ids"></param>
        /// <param name="userId"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool Lock(DBLib db_dravidor, DBLib_Wrapper db, List<long> ids, long userId, Ciselnik_Uloha.Uloha uloha, out string result)
        {
            bool res = false;
            bool closeT = false;
            result = null;

            // A null or empty id list returns false with result null, and no transaction is
            // opened.
            if (ReferenceEquals(null, ids) || ids.Count == 0)
                return res;
            if (ReferenceEquals(null, db))
                throw new ArgumentNullException("Argument 'db' není definován.");

            try
            {
                // closeT takes the result of BeginTransaction, so a failed open leaves closeT
                // false before the throw. The catch then does not roll back a transaction it never
                // opened.
                if (closeT = !db.IsTransactionOpen)
                    if (!(closeT = db.BeginTransaction()))
                        throw new Exception("Nepodařilo se otevřít transakci.");

                foreach (var i in ids)
                {
                    // The language is fixed to "CZ" for batch locking, whatever the instance
                    // language would be.
                    var objektPureDao = new ZajisteniPure(db_dravidor, db, "CZ");
                    objektPureDao.SetForceIDEx(i);
                    objektPureDao.Lock(userId, uloha);

                    // Success is judged by IsLoaded after Lock, and the returned id is ignored.
                    // The first id that fails to load rolls back the locks taken for the earlier
                    // ids, so the batch is all or nothing.
                    if (!objektPureDao.IsLoaded)
                    {
                        // The message is taken from the first source available, in this order: the
                        // exception, then ErrorInfo, then the validation text. result can remain
                        // null when none of them applies.
                        if (ReferenceEquals(objektPureDao.LastError, null) == false)
                            result = objektPureDao.LastErrorMessage;
                        else if (!string.IsNullOrEmpty(objektPureDao.ErrorInfo))
                            result = objektPureDao.ErrorInfo;
                        else if (objektPureDao.IsValid.HasValue)
                        {
                            if (!objektPureDao.IsValid.Value)
                                result = objektPureDao.ValidationInfo;
                        }

                        if (closeT)
                            db.RollbackTransaction();
                        return res;
                    }
                }

                if (closeT)
                    db.CommitTransaction();
                res = true;
            }
            catch (Exception ex)
            {
                if (closeT)
                    db.RollbackTransaction();
                throw new Exception(ex.Message, ex);
            }

            return res;
        }

        /// <summary>
        /// Metoda pro zamčení Zajištění.
        /// </summary>
        /// <param name="userId">Uživatel provádějící zamčení.</param>
        public long? Lock(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            lock (lockLock)
            {
                long? result = null;
                // The current row is reloaded fresh from the database. This instance may be an old
                // version, and only the live record may be locked.
                var objektPureDao = new ZajisteniPure(DRAVIDOR, DbLibWrapper, CodeLanguage, this.Id, true);

                if (!objektPureDao.IsLoaded)
                {
                    if (ReferenceEquals(objektPureDao.LastError, null) == false)
                        mLastError = objektPureDao.LastError;
                    if (!string.IsNullOrEmpty(objektPureDao.ErrorInfo))
                        ErrorInfo = objektPureDao.ErrorInfo;

                    return result;
                }

                // If the fresh load returns a different id, this instance is not the current
                // version, and locking is refused.
                if (objektPureDao.Id == this.Id)
                {
                    // If the reload or SetLocked fails, null is returned. Callers
                    // check only for null or a value of 0 or less.
                    if (this.Load(typeof(Zajisteni), this.Id))
                    {
                        if (this.SetLocked(userId, uloha))
                        {
                            // SetLocked writes to the storage layer, so the task is also copied
                            // into this object. Without it, the following Save would write the old
                            // historieUlohaId back.
                            historieUlohaId = (long)uloha; //hack: je nutno nastavit nový lock přímo i do properties objektu

                            // A failed save throws LastError rather than returning null. Inside
                            // SparujS this surfaces through the catch and rolls back the
                            // transaction.
                            if (Save(true, typeof(Zajisteni), true, userId) <= 0)
                                throw LastError;
                            result = this.mID;
                        }
                    }
                }
                else
                {
                    ErrorInfo = string.Format("Nelze zamknout neaktuální záznam (Id ={0}).", this.Id);
                }

                return result;
            }
        }

        /// <summary>
        /// Metoda pro odemčení zajištění. Ukončení vazby na WF a Uživatele.
        /// </summary>
        /// <param name="db_dravidor"></param>
        /// <param name="db"></param>
        /// <param name="ids"></param>
        /// <param name="userId"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool UnLock(DBLib db_dravidor, DBLib_Wrapper db, List<long> ids, long userId, Ciselnik_Uloha.Uloha uloha, out string result)
        {
            bool res = false;
            bool closeT = false;
            result = null;

            if (ReferenceEquals(null, ids) || ids.Count == 0)
                return res;
            if (ReferenceEquals(null, db))
                throw new ArgumentNullException("Argument 'db' není definován.");

            try
            {
                if (closeT = !db.IsTransactionOpen)
                    if (!(closeT = db.BeginTransaction()))
                        throw new Exception("Nepodařilo se otevřít transakci.");

                foreach (var i in ids)
                {
                    // Ids that do not load are skipped silently and count as success. Only a
                    // failure to unlock or to save aborts the batch.
                    var objektPureDao = new ZajisteniPure(db_dravidor, db, "CZ", i, true);
                    if (objektPureDao.IsLoaded)
                    {
                        // Nastavení odemčení. Nastaví se Locked na NULL, uloží se až níže.
                        if (!objektPureDao.SetUnlocked(userId, uloha))
                        {
                            if (ReferenceEquals(objektPureDao.LastError, null) == false)
                                result = objektPureDao.LastErrorMessage;
                            else if (!string.IsNullOrEmpty(objektPureDao.ErrorInfo))
                                result = objektPureDao.ErrorInfo;
                            else if (objektPureDao.IsValid.HasValue)
                            {
                                if (!objektPureDao.IsValid.Value)
                                    result = objektPureDao.ValidationInfo;
                            }
                        }
                        // Uložení ukončení vazby na Zamknutí.
                        else if (objektPureDao.SaveToSingleTable(true, userId) > 0)
                        {
                            continue;
                        }

                        // Reached when SetUnlocked or the save fails. Everything unlocked so far
                        // in an owned transaction is rolled back.
                        if (closeT)
                            db.RollbackTransaction();
                        return res;
                    }
                }

                if (closeT)
                    db.CommitTransaction();
                res = true;
            }
            catch (Exception ex)
            {
                if (closeT)
                    db.RollbackTransaction();
                throw new Exception(ex.Message, ex);
            }

            return res;
        }

        /// <summary>
        /// Metoda pro odemčení zajištění. Ukončení vazby na WF a Uživatele.
        /// </summary>
        /// <param name="userId">Uživatel provádějící odemčení.</param>
        public bool Unlock(long userId, Ciselnik_Uloha.Uloha uloha)
        {
            // This delegates to the overload keyed by this record's Id.
            return Unlock(this.Id, userId, uloha);
        }
        #endregion Methods
    }
}
