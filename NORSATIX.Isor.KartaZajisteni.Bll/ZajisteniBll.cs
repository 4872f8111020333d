/*
 * Static business operations over Zajisteni records and the Ciselnik lookup lists, called with a
 * DBLib connection (db_dravidor) and usually the KZ wrapper from KZ_ZakladniEntita.DbLibWrapperKZ.
 * The edit cycle runs through state checks. LockAll and UnlockAll set or clear the user-and-task
 * lock. UpdateBezVerze writes a record only while it is Rozpracovany and locked for the caller.
 * Validate moves Rozpracovany records to Overeny and clears the lock columns, and NewVersion opens
 * new Rozpracovany versions of Overeny records. Those three writers hold the shared monitor from
 * Zajisteni.Get_lockLock() around each load-check-write step.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Pdf;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Data.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    public static class ZajisteniBll
    {
        /// <summary>
        /// Marked Obsolete with error set to true, so any call site fails to compile; the attribute
        /// points to UpdateBezVerze. The body loads the record, requires it to be Rozpracovany and
        /// locked for this user and task, and then hands that same loaded record to the internal
        /// Update.
        /// </summary>
        [Obsolete("Od zanalýzy v. 1.2 jiná implementace. Viz metoda UpdateBezVerze.",true)]
        public static UpdateWebServiceReturnValue Update(DBLib db_dravidor, long idZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha, Zajisteni noveZajisteni, string codeLanguage)
        {
            UpdateWebServiceReturnValue returnValue = new UpdateWebServiceReturnValue();
            try
            {
                DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;

                Zajisteni actualZajisteni = ObjectFactory.GetZajisteni(db_dravidor, dbLW, idZajisteni, true, codeLanguage);
                if (!IsZajisteniAktualniAndLocked(actualZajisteni, idUzivatel, uloha))
                    throw new Exception("Update - Zajištění není aktuální, nebo uzamčené pro uživatele a úlohu");
                if (actualZajisteni.StavZajisteniId.Value != (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)
                    throw new Exception(string.Format("Update - Zajištění (id={0}, kód='{1}') není ve stavu rozpracovaný", actualZajisteni.Id, actualZajisteni.KodZajisteni));                

                // The object passed on is the one just loaded, so the internal Update copies its
                // own valuation fields onto a second load of the same id. Only a null result
                // counts as failure here; a zero from Save has a value and passes this check,
                // while the internal Update rolls its own transaction back for it.
                long? newVersionOfZajisteni = Update(db_dravidor, dbLW, actualZajisteni, idUzivatel, uloha, codeLanguage);
                if (!newVersionOfZajisteni.HasValue)
                    throw new Exception("Update - Nepovedlo se aktualizovat zajištění");           

            }
            catch
            {
                // Every exception from the checks above, including those from the internal Update,
                // ends here as ReturnValue "ERROR", and the exception text is not kept.
                returnValue.ReturnValue = "ERROR";
            }
            return returnValue;
        }
        /// <summary>
        /// Convenience overload: takes the shared KZ wrapper and forwards to the full
        /// UpdateBezVerze with the same arguments.
        /// </summary>
        public static UpdateWebServiceReturnValue UpdateBezVerze(DBLib db_dravidor, long idZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha, ZajisteniSerializable noveZajisteni, string codeLanguage) 
        {
            DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;
            return UpdateBezVerze(dbLW, db_dravidor, idZajisteni, idUzivatel, uloha, noveZajisteni, codeLanguage);
        }
        
        /// <summary>
        /// Writes the caller's edited values into the stored record without creating a new version.
        /// Failures surface as exceptions whose message starts with a tag (ERROR1, INFO1, INVALID,
        /// ERROR2, INFO2) telling which step failed. When the method completes normally,
        /// ReturnValue is the empty string.
        /// </summary>
        public static UpdateWebServiceReturnValue UpdateBezVerze(DBLib_Wrapper dbLW, DBLib db_dravidor, long idZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha, ZajisteniSerializable noveZajisteni, string codeLanguage)
        {
            UpdateWebServiceReturnValue returnValue = new UpdateWebServiceReturnValue();
            returnValue.ReturnValue = "ERROR";
            // The monitor from Zajisteni.Get_lockLock() is also taken by Validate and NewVersion,
            // so within one process the load, the lock check and the write here cannot interleave
            // with theirs.
            lock (Zajisteni.Get_lockLock())
            {
                Zajisteni actualZajisteni = ObjectFactory.GetZajisteni(db_dravidor, dbLW, idZajisteni, true, codeLanguage);
                // A record that did not load but has neither LastError nor ErrorInfo does not
                // throw here; it goes on to the lock check below with whatever values it holds.
                if (!actualZajisteni.IsLoaded)
                {
                    if (actualZajisteni.LastError != null)
                        throw new Exception("ERROR1 - "+actualZajisteni.LastError.Message, actualZajisteni.LastError);
                    if (!string.IsNullOrEmpty(actualZajisteni.ErrorInfo))
                        throw new Exception("INFO1 - " + actualZajisteni.ErrorInfo);                    
                }
                // The lock must belong to exactly this user and this task (see IsLockedFor); a
                // record locked by the same user under another task is refused.
                if (!IsLockedFor(actualZajisteni, idUzivatel, uloha))
                    throw new Exception("Update - Zajištění není uzamčené pro uživatele a úlohu");
                // StavZajisteniId.Value throws InvalidOperationException when the state is null,
                // before any comparison is made.
                if (actualZajisteni.StavZajisteniId.Value != (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)
                    throw new Exception(string.Format("Update - Zajištění (id={0}, kód='{1}') není ve stavu rozpracovaný", actualZajisteni.Id, actualZajisteni.KodZajisteni));

                // Mapping happens only after the lock and state checks, so those checks read the
                // copy loaded from the database rather than values supplied by the caller.
                actualZajisteni.NamapujZajisteniSerializable(noveZajisteni);

                // Zero changed rows is read as failure. The checks below report the first known
                // cause in this order: failed validation (a null IsValid counts as invalid), then
                // LastError, then ErrorInfo. If none applies, the method still returns the success
                // value.
                long numberOfRowsChanged = actualZajisteni.UpdateOrCreate(idUzivatel, uloha);
                if (numberOfRowsChanged==0)
                {
                    if (!actualZajisteni.IsValid.GetValueOrDefault())
                        throw new Exception("INVALID - " + actualZajisteni.ValidationInfo);                    
                    if (actualZajisteni.LastError != null)
                        throw new Exception("ERROR2 - "+actualZajisteni.LastError.Message, actualZajisteni.LastError);
                    if (!string.IsNullOrEmpty(actualZajisteni.ErrorInfo))
                        throw new Exception("INFO2 - " + actualZajisteni.ErrorInfo);                    
                }
            }
            returnValue.ReturnValue = string.Empty;
            return returnValue;
        }        

        /// <summary>
        /// Loads the record as its concrete subtype and returns each column-mapped property
        /// declared on that subtype as a name/value string pair. The type is resolved from the id
        /// first. Activator.CreateInstance then needs a public constructor taking (DBLib,
        /// DBLib_Wrapper, string, long) in that order, or it throws MissingMethodException.
        /// </summary>
        public static RefreshWebServiceReturnValue Refresh(DBLib db_dravidor, long idZajisteni, string codeLanguage)
        {
            RefreshWebServiceReturnValue returnValue = new RefreshWebServiceReturnValue();
            DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;

            var typeZaj = GetTypeOfZajisteni(db_dravidor,idZajisteni,codeLanguage);

            object actualZajisteni = Activator.CreateInstance(typeZaj, new object[] { db_dravidor, dbLW, codeLanguage, idZajisteni });


            var props = new List<PropertyInfo>(GetPropertyInfos(typeZaj));

            List<KeyValuePair<string, string>> outList = new List<KeyValuePair<string, string>>();

            foreach (var prop in props)
            {                
                // A null property value becomes the text "null". Other values use ToString, so
                // dates and decimals follow the current culture's formatting.
                outList.Add(new KeyValuePair<string, string>(prop.Name, (prop.GetValue(actualZajisteni, null) ?? "null").ToString()));
            }

            returnValue.DynamickeAtributy = outList;
                       

            return returnValue;
        }

        /// <summary>
        /// Keeps public properties that carry MapColumnAttribute and whose DeclaringType is exactly
        /// the given type. Mapped properties inherited from a base class are therefore left out,
        /// and only the subtype's own columns are returned.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetPropertyInfos(Type typeZajisteni)
        {
            return typeZajisteni.GetProperties().Where(pi =>
                        (
                            pi.HasAttribute(typeof(MapColumnAttribute)) && pi.DeclaringType == typeZajisteni
                        ));
        }

        /// <summary>
        /// Resolves the concrete entity type for a stored id through Zajisteni.GetTypeOfZajisteni,
        /// always passing the KZ wrapper.
        /// </summary>
        public static Type GetTypeOfZajisteni(DBLib db_dravidor, long idZajisteni, string codeLanguage) 
        {
            return Zajisteni.GetTypeOfZajisteni(db_dravidor,
                KZ_ZakladniEntita.DbLibWrapperKZ, idZajisteni, codeLanguage);
        }

        public static Type GetTypeOfZajisteni(SkupinyZajisteni_Typy tz)
        {
            return Zajisteni.GetTypeOfZajisteni(tz);
        }

        
        #region CRUD operace na zajištěních        

        /// <summary>
        /// Pairs the record being cancelled (ruseneZajisteniId) with another record through
        /// SparujS. On a load or pairing failure it formats a message into result and returns
        /// false. If the entity holds a LastError exception, DejErrorMessageNeboThrowException
        /// rethrows it instead, so callers must handle exceptions as well as the false return.
        /// </summary>
        public static bool Sparuj(DBLib db_dravidor, long ruseneZajisteniId, long parovaneZajisteniId, long uzivatelId, Ciselnik_Uloha.Uloha uloha, string codeLanguage, out string result)
        {
            result = string.Empty;

            // Failure to load is detected through IsLoaded rather than a null check, because the
            // factory hands back an object that carries the error state.
            Zajisteni ruseneZajisteni = ObjectFactory.GetZajisteni(db_dravidor, ruseneZajisteniId, true, codeLanguage);
            if (!ruseneZajisteni.IsLoaded)
            {
                result = string.Format("Chyba '{0}' při načtení párovaného(rušeného) zajištění.", DejErrorMessageNeboThrowException(ruseneZajisteni));
                return false;
            }
            if (!ruseneZajisteni.SparujS(parovaneZajisteniId, uzivatelId, uloha))
            {
                result = string.Format("Chyba '{0}' při párování zajištění.", DejErrorMessageNeboThrowException(ruseneZajisteni));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores the Core system number once. It returns false with a message when the record
        /// failed to load with a known error, or when CisloZajisteni already holds a value.
        /// Otherwise it sets the task, the number and the ZapsanoDoCore flag and writes those
        /// columns; true means at least one row changed.
        /// </summary>
        public static bool UpdateIdCore(DBLib db_dravidor, long idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, long idCore, string codeLanguage, out string mess) 
        {
            bool result = false;
            mess = string.Empty;
            Zajisteni z = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni, true, codeLanguage);
            if (!z.IsLoaded)
            {
                if (z.LastError != null)
                {
                    mess = z.LastErrorMessage;
                    return result;
                }
                if (!string.IsNullOrEmpty(z.ErrorInfo))
                {
                    mess = z.ErrorInfo;
                    return result;
                }
            }
            // Write-once rule: an existing CisloZajisteni is never overwritten here, not even with
            // the same value.
            if (z.CisloZajisteni.HasValue)
            {
                mess = string.Format("Číslo zajištění (Id={0}, kód='{1}' z Core systému je již vyplněno (hodnota={2})", z.Id, z.KodZajisteni, z.CisloZajisteni);
                return result;
            }
            z.HistorieUlohaId = (long)uloha;
            z.CisloZajisteni = idCore;
            z.ZapsanoDoCore = true;
            // Column names are derived from property expressions through the mapping, so the list
            // follows a renamed property or column. The third column is resolved from
            // zapsanoDoCoreWrap, the int? property, and not from the ZapsanoDoCore flag set above.
            result = z.UpdateMainTableRecordOnlyRaw(idUser, new List<string> {
                DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<long?>(zx => zx.HistorieUlohaId)),
                DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<long?>(zx => zx.CisloZajisteni)),
                DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<int?>(zx => zx.zapsanoDoCoreWrap))
            }, false)>0 ? true : false;
            return result;
        }

        /// <summary>
        /// Moves each listed record from Rozpracovany to Overeny and releases its lock. A record is
        /// refused when it failed to load, is not Rozpracovany, is locked by another user or is
        /// tied to another task; an unlocked record passes. Each record is written before the next
        /// is loaded, so a failure on a later id returns false while earlier ids stay Overeny. An
        /// empty list returns true.
        /// </summary>
        public static bool Validate(DBLib_Wrapper db, DBLib db_dravidor, List<long> idsZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, string codeLanguage, out string mess) 
        {
            bool result = false;
            mess = string.Empty;
            foreach (long idZajisteni in idsZajisteni)
            {
                // The monitor is taken once per record, so other callers can run between two ids
                // of the same list.
                lock (Zajisteni.Get_lockLock())
                {
                    Zajisteni z = ObjectFactory.GetZajisteni(db_dravidor, db, idZajisteni, true, codeLanguage);
                    if (null == z)
                    {
                        mess = string.Format("Validate - Zajištění (id={0}) se nepodařilo načíst", idZajisteni);
                        return result;
                    }
                    if (!z.StavZajisteniId.HasValue || z.StavZajisteniId.Value != (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)
                    {
                        mess = string.Format("Validate - Zajištění (id={0}, kód='{1}') není ve stavu rozpracovaný", z.Id, z.KodZajisteni);
                        return result;
                    }
                    // Null lock fields pass both checks. For example, AktualizujeId = 7 passes for
                    // idUser = 7 and returns false for idUser = 8.
                    if (z.AktualizujeId.HasValue && z.AktualizujeId.Value != idUser)
                    {
                        mess = string.Format("Validate - Zajištění (id={0}, kód='{1}') je uzamčeno uživatelem s id={2}", z.Id, z.KodZajisteni, z.AktualizujeId.Value);
                        return result;
                    }
                    if (z.HistorieUlohaId.HasValue && z.HistorieUlohaId.Value != (long)uloha)
                    {
                        mess = string.Format("Validate - Zajištění (id={0}, kód='{1}') je uzamčeno pro jinou úlohu {2}", z.Id, z.KodZajisteni, z.HistorieUloha);
                        return result;
                    }
                    // Clearing AktualizujeId, DatumZacatkuAktualizace and HistorieUlohaId is what
                    // releases the lock. The list below names the four columns to write together
                    // with the new state.
                    z.StavZajisteniId = (int)Ciselnik_StavZajisteni.StavZajisteni.Overeny;
                    z.AktualizujeId = null;
                    z.DatumZacatkuAktualizace = null;
                    z.HistorieUlohaId = null;
                    long rowsAffected = z.UpdateMainTableRecordOnlyRaw(idUser,
                        new List<string> {
                            DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<int?>(zx => zx.StavZajisteniId)),
                            DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<long?>(zx => zx.AktualizujeId)),
                            DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<DateTime?>(zx => zx.DatumZacatkuAktualizace)),
                            DataHelper.GetColumnName_By_PropertyName<Zajisteni>(MembersOf<Zajisteni>.GetName<long?>(zx => zx.HistorieUlohaId))
                    }, false);
                    // Zero rows with a valid entity and no error or info falls through, and the
                    // loop continues, so such an id does not stop a true result. A LastError is
                    // rethrown rather than turned into a message.
                    if (rowsAffected == 0)
                    {
                        if (!z.IsValid.GetValueOrDefault())
                        {
                            mess = z.ValidationInfo;
                            return result;
                        }
                        if (z.LastError != null)
                        {
                            throw z.LastError;
                        }
                        if (!string.IsNullOrEmpty(z.ErrorInfo))
                        {
                            mess = z.ErrorInfo;
                            return result;
                        }
                    }
                }
            }
            result = true;

            return result;
        }

        /// <summary>
        /// Opens a new Rozpracovany version of each listed Overeny record and returns (old id, new
        /// id) pairs in idsZajisteniNew. A null or empty list returns false, with idsZajisteniNew
        /// still null. A record not in Overeny, or a failed CreateVersion, stops the loop. Pairs
        /// for ids already versioned stay in the list, and those versions are not undone here.
        /// </summary>
        public static bool NewVersion(DBLib_Wrapper db, DBLib db_dravidor, List<long> idsZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, out List<NORSATIX.Isor.Common.Data.Pair<long, long>> idsZajisteniNew, string codeLanguage, out string mess) 
        {
            bool result = false;
            mess = string.Empty;
            idsZajisteniNew = null;
            if (object.ReferenceEquals(idsZajisteni, null) || idsZajisteni.Count == 0)
            {
                    mess = "NewVersion - nedefinovaný seznam is zajištění.";
                    return result;
            }
            idsZajisteniNew = new List<NORSATIX.Isor.Common.Data.Pair<long, long>>(idsZajisteni.Count);
            foreach (long idZajisteni in idsZajisteni)
            {
                lock (Zajisteni.Get_lockLock())
                {
                    Zajisteni z = ObjectFactory.GetZajisteni(db_dravidor, db, idZajisteni, true, codeLanguage);
                    // A null StavZajisteniId throws InvalidOperationException through .Value.
                    if (z.StavZajisteniId.Value != (int)Ciselnik_StavZajisteni.StavZajisteni.Overeny)
                    {
                        mess = string.Format("NewVersion - Zajištění (id={0}, kód='{1}') není ve stavu ověřený", z.Id, z.KodZajisteni);
                        return result;
                    }
                    z.StavZajisteniId = (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany;
                    z.HistorieUlohaId = (long)uloha;
                    // The casts assume the factory returned a Pohledavka for this group and these
                    // types; otherwise they throw InvalidCastException. When EvidenceVRIS is
                    // unset, it becomes 0, ZapsanoVRegistru becomes 1 if it is also unset, and
                    // both discount fields are cleared. Records that already have EvidenceVRIS
                    // keep all of these values.
                    if (z.SkupinaZajisteniId == (int)Ciselnik_SkupinaZajisteni.SkupinaZajisteni.Pohledavka
                        && z.TypZajisteniId != (int)Ciselnik_TypZajisteni.TypZajisteni.KUPTZ
                        && z.TypZajisteniId != (int)Ciselnik_TypZajisteni.TypZajisteni.PohledavkaZPojisteni)
                    {
                        if (!((Pohledavka)z).EvidenceVRIS.HasValue) 
                        { 
                            ((Pohledavka)z).EvidenceVRIS = 0; 
                            if (!((Pohledavka)z).ZapsanoVRegistru.HasValue) 
                                ((Pohledavka)z).ZapsanoVRegistru = 1; 
                            z.Diskont = z.DiskontKZ = null; 
                        }
                    }                    
                    long idNewZajisteni;
                    // CreateVersion returns the new id, and 0 means failure. The reported reason
                    // is the first available of: validation info, the full exception message tree,
                    // ErrorInfo, or "Unknown error".
                    if ((idNewZajisteni = z.CreateVersion(idUser, uloha)) == 0)
                    {
                        string reason = "Unknown error";

                        if (!z.IsValid.GetValueOrDefault())
                            reason = z.ValidationInfo;
                        else if (!object.ReferenceEquals(z.LastError, null))
                            reason = HelperCommon.GetExceptionMessageTreeValues(z.LastError);
                        else if (!string.IsNullOrEmpty(z.ErrorInfo)) 
                            reason = z.ErrorInfo;

                        mess = string.Format("NewVersion - nepodařilo se vytvořit novou verzi pro zajištění (id={0}, kód='{1}'). Chyba:{2}", 
                            z.Id, z.KodZajisteni, reason);
                        return result;
                    }
                    // Each pair is (original id, new version id), in the order of idsZajisteni.
                    idsZajisteniNew.Add(new NORSATIX.Isor.Common.Data.Pair<long, long>(idZajisteni, idNewZajisteni));
                }
            }
            result = true;
            return result;
        }
        #endregion


        #region Výpisy náhledů, seznamů pro uživatelské rozh.


        /// <summary>
        /// Vrátí kolekci ZajisteniPure dle poskytnutých Id zajištění.
        /// </summary>
        internal static IEnumerable<ZajisteniPure> GetZajisteni(DBLib db_dravidor, IEnumerable<long> seznamIdZajisteni, string codeLanguage)
        {
            // This is an iterator, so nothing loads until enumeration, and each enumeration loads
            // every id again. An entry that failed to load is still yielded as the factory
            // returned it.
            foreach (var idZajisteni in seznamIdZajisteni)
            {
                var zaj = ObjectFactory.Get<ZajisteniPure>(db_dravidor, idZajisteni, codeLanguage);
                yield return zaj;                
            }
        }
       /// <summary>
        /// Vrací konkrétní typ Zajisteni na základě jeho Id.
        /// </summary>
        /// <param name="db_dravidor">DBLib databáze systému Essence (rozuměj not tested to work with misc db connections)</param>
        /// <param name="db_kz">DBLib_Wrapper databáze systému KZ (rozuměj not tested to work with misc db connections)</param>
        /// <param name="idZajisteni">Id zajištění dle vstupních parametrů.</param>
        internal static Zajisteni GetZajisteniByIdZajisteni(DBLib db_dravidor, DBLib_Wrapper db_kz, long idZajisteni, string codeLanguage)
        {
            // The object comes from the ZajisteniPure load path and is handed back through its
            // Zajisteni base type.
            return ObjectFactory.Get<ZajisteniPure>(db_dravidor, db_kz, idZajisteni, codeLanguage);
        }

        /// <summary>
        /// Looks up one record by primary key through the KZ module wrapper, with codeLanguage
        /// fixed to "CZ". It returns null when no row matches.
        /// </summary>
        public static ZajisteniPure GetZajisteniById(DBLib db_dravidor, long id)
        {
            ZajisteniPure result = null;
            DBLib_Wrapper db = Zajisteni.GetDbLibWrapper(Modul.KZ);
            DataFilter filter = new DataFilter(db);
            filter.w_EQUAL(DataHelper.GetIdColumnName<ZajisteniPure>(), id);
            // The filter is on the Id column of ZajisteniPure; SingleOrDefault throws when more
            // than one row matches.
            result = GetList<ZajisteniPure>(db_dravidor, db, filter.Where, filter.Order, "CZ").SingleOrDefault();
            return result;
        }

        /// <summary>
        /// Vrací a vertikálním sjednocení, aktivní k dnešnímu dni.
        /// </summary>
        public static List<ZajisteniPure> GetSeznamZajisteniByLimitId(DBLib db_dravidor, long limitId, DateTime actualTime)
        {
            List<ZajisteniPure> seznamZajisteni = new List<ZajisteniPure>();

            // The current (no end of validity) verified records that carry the limit among their
            // limits and debtors valid at actualTime.
            DBLib_Wrapper db = Zajisteni.GetDbLibWrapper(Modul.KZ);
            ParameterCollection pc = new ParameterCollection(db.DBLib);
            pc.AddLong("LIM", limitId);
            pc.AddDateTime("DT", actualTime);
            // BETWEEN is inclusive, so a link whose PLATNOST_OD or PLATNOST_DO equals actualTime
            // still counts. Several link rows for one record put its id in the list more than
            // once, but the IN filter below still matches that record once.
            List<object> ids = db.DBLib.GetDataTable("SELECT ZAJISTENI_ID FROM LIMITY_DLUZNICI WHERE ID_LIMITU = @LIM AND ISACTIVE = 1 AND @DT BETWEEN PLATNOST_OD AND PLATNOST_DO", pc)
                .Rows.Cast<DataRow>().Select(r => r[0]).ToList();
            // The early return avoids building an IN filter from an empty id list.
            if (ids.Count == 0)
                return seznamZajisteni;
            DataFilter filter = new DataFilter(db);
            filter.w_IN(DataHelper.GetIdColumnName<ZajisteniPure>(), ids);
            filter.w_AND();
            // The InclInherited lookups let properties declared on a base class of ZajisteniPure
            // resolve to their columns.
            filter.w_IS_NULL(DataHelper<ZajisteniPure>.GetColumnName_By_PropertyInclInherited<DateTime?>(z => z.HistoriePlatnostDo));
            filter.w_AND();
            filter.w_EQUAL(DataHelper<ZajisteniPure>.GetColumnName_By_PropertyInclInherited<int?>(z => z.StavZajisteniId), (int)Ciselnik_StavZajisteni.StavZajisteni.Overeny);
            seznamZajisteni = GetList<ZajisteniPure>(db_dravidor, db, filter.Where, filter.Order, "CZ");
            return seznamZajisteni;
        }
        /// <summary>
        /// Vrací seznam zajištění dle vstupních Id.
        /// </summary>
        /// <param name="db_dravidor">Instance třídy DBLib.</param>
        /// <param name="limitIds">Seznam Id zajištění.</param>
        public static List<Zajisteni> GetSeznamZajisteniByIds(DBLib db_dravidor, long[] limitIds, string codeLanguage)
        {
            List<Zajisteni> seznamZajisteni = new List<Zajisteni>();
            // A null array gives an empty list. Every id adds one element even when its load
            // failed, so callers must check IsLoaded on each entry.
            if (limitIds != null)
            {
                foreach (long id in limitIds)
                {
                    Zajisteni z = ObjectFactory.GetZajisteni(db_dravidor, id,true, codeLanguage);
                    seznamZajisteni.Add(z);
                }
            }
            return seznamZajisteni;
        }

        #endregion

        #region Stavy objektů

        #region Lock a UnLock

        /// <summary>
        /// Pokusí se o zamknutí všech zajištění ze seznamu.
        /// </summary>
        public static ReturnValueBase LockAll(DBLib_Wrapper dbLibWrapper, DBLib db_dravidor, List<long> seznamIdZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha)
        {
            ReturnValueBase retValue = new ReturnValueBase();
            string message;
            // Only a failed Zajisteni.Lock sets "ERROR" and its message. On success, ReturnValue
            // keeps whatever value ReturnValueBase starts with.
            if (!Zajisteni.Lock(db_dravidor, dbLibWrapper, seznamIdZajisteni, idUzivatel, uloha, out message))
            {
                retValue.ReturnValue = "ERROR";
                retValue.ErrorDescription = message;
                    
            }
            return retValue;            
        }
        /// <summary>
        /// Pokusí se o uvolnění zamčených zajištění.
        /// </summary>
        public static ReturnValueBase UnlockAll(DBLib_Wrapper dbLibWrapper, DBLib db_dravidor, IEnumerable<long> seznamIdZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha)
        {
            ReturnValueBase retValue = new ReturnValueBase();
            // The sequence is copied into a List because Zajisteni.UnLock takes List<long>; a null
            // sequence makes the List constructor throw ArgumentNullException.
            List<long> seznam = new List<long>(seznamIdZajisteni);
            string message;
            if (!Zajisteni.UnLock(db_dravidor, dbLibWrapper, seznam, idUzivatel, uloha, out message))
            {
                retValue.ReturnValue = "ERROR";
                retValue.ErrorDescription = message;
            }
            return retValue;
        } 
        #endregion

        #region Částečné metody

        /// <summary>
        /// Error priority: a stored LastError is rethrown, and throwing the stored object restarts
        /// its stack trace at this point. Next comes the ErrorInfo text, then the empty string.
        /// Callers format the returned text into their own message.
        /// </summary>
        private static string DejErrorMessageNeboThrowException(Zajisteni zaj)
        {
            if (zaj.LastError != null)
            {
                throw zaj.LastError;
            }
            if (!string.IsNullOrEmpty(zaj.ErrorInfo))
            {
                return zaj.ErrorInfo;
            }
            return string.Empty;
        }

        #endregion

        #region Predikáty

        #region HMP Metody

		/// <summary>
		/// Decides whether two different records can be paired; equal ids are refused at once. Both
		/// records must be Overeny or Rozpracovany, current (no HistoriePlatnostDo), and not locked
		/// by a user other than currentUser. Both load with codeLanguage "CZ".
		/// </summary>
		public static bool IsSparovatelne(DBLib db_dravidor, long ruseneZajisteniId, long parovaneZajisteniId, long currentUser)
		{
            if (ruseneZajisteniId == parovaneZajisteniId)
                return false;

            Zajisteni ruseneZajisteni = ObjectFactory.GetZajisteni(db_dravidor, ruseneZajisteniId, "CZ");
            Zajisteni parovaneZajisteni = ObjectFactory.GetZajisteni(db_dravidor, parovaneZajisteniId, "CZ");

            // This returns false only when neither record loaded; if just one failed, it goes on
            // to the state checks below with whatever values it holds.
            if (!ruseneZajisteni.IsLoaded && !parovaneZajisteni.IsLoaded)
                return false;

            if (!IsOverenaOrRozpracovana(ruseneZajisteni) || !IsOverenaOrRozpracovana(parovaneZajisteni))
                return false;

            if (!IsPlatne(ruseneZajisteni) || !IsPlatne(parovaneZajisteni))
                return false;            

            if (IsEditovane(ruseneZajisteni, currentUser) || IsEditovane(parovaneZajisteni, currentUser))
                return false;

            return true;
		}    

        

        #endregion

        #region ZajisteniVerOne_OldCode:Predikáty

        /// <summary>
	    /// Vrací zda zajištění je platné.
	    /// </summary>
	    private static bool IsPlatne(Zajisteni zajisteni)
	    {
            // A record is current while HistoriePlatnostDo is null; any end date, past or future,
            // makes it not current.
            return !zajisteni.HistoriePlatnostDo.HasValue ? true : false;
	    }

        /// <summary>
        /// Returns true only for Rozpracovany. A null state compares unequal through the lifted
        /// operator and yields false; the same null rule holds in IsOverenaOrRozpracovana and
        /// IsOverena.
        /// </summary>
        public static bool IsAktivni(Zajisteni zajisteni) 
        {
            if (zajisteni.StavZajisteniId != (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)
                return false;
            return true;
        }
 
        public static bool IsOverenaOrRozpracovana(Zajisteni zajisteni)
	    {
	        if(zajisteni.StavZajisteniId != (int) Ciselnik_StavZajisteni.StavZajisteni.Overeny 
	            && zajisteni.StavZajisteniId != (int) Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)            
	                return false;
	        return true;
	    }

        public static bool IsOverena(Zajisteni zajisteni)
        {
            return zajisteni.StavZajisteniId == (int)Ciselnik_StavZajisteni.StavZajisteni.Overeny;
        }

	    /// <summary>
	    /// A lock held by currentUser, or no lock at all, gives false; only a lock by someone else
	    /// counts.
	    /// </summary>
	    private static bool IsEditovane(Zajisteni zajisteni, long currentUser)
	    {            
	        if(zajisteni.AktualizujeId.HasValue && zajisteni.AktualizujeId != currentUser)
	            return true;

	        return false;

	    }

        #endregion

        /// <summary>
        /// HistorieUlohaId must equal the task's numeric value, so a null task id fails. For
        /// example, with HistorieUlohaId = 3 and AktualizujeId = 10, this returns true for user 10
        /// with a task of value 3, and false for user 11 or for a task of value 4.
        /// </summary>
        public static bool IsLockedFor(Zajisteni zajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha)
        {
            if (zajisteni.HistorieUlohaId != (int)uloha)
                return false;
            if (!zajisteni.AktualizujeId.HasValue || zajisteni.AktualizujeId != idUzivatel)
                return false;
            return true;
        }

        /// <summary>
        /// This is not the negation of IsLockedFor: an unlocked record is false for both. For
        /// example, with AktualizujeId = 10 and HistorieUlohaId null, user 10 gets true here
        /// because the task does not match.
        /// </summary>
        public static bool IsLockedForOther(Zajisteni zajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha) 
        {
            if (!zajisteni.AktualizujeId.HasValue || (zajisteni.AktualizujeId==idUzivatel && zajisteni.HistorieUlohaId==(int)uloha))
                return false;
            return true;
        }

        /// <summary>
        /// Requires the Rozpracovany state first, then the exact user-and-task lock.
        /// </summary>
        private static bool IsZajisteniAktualniAndLocked(Zajisteni zajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha) 
        {
            if (!IsAktivni(zajisteni))
                return false;
            if (!IsLockedFor(zajisteni, idUzivatel, uloha))
                return false;
            return true;
        }

        /// <summary>
        /// Enumerable.All returns true for an empty sequence.
        /// </summary>
        internal static bool IsAllLockedFor(IEnumerable<ZajisteniPure> seznamZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha)
        {
            return seznamZajisteni.All(f => IsLockedFor(f,idUzivatel, uloha));
        }
                

        #endregion
	
        #region Metody CRUD pro filtrování číselníků, generický výpis objektů atp.

            #region Get seznamu objektů

            /// <summary>
            /// Vrací seznam dle třídy implementující <see cref="NORSATIX.Isor.Common.Data.ZakladniEntita"/>.
            /// </summary>
            /// <typeparam name="T">The type object of class implementing 'NORSATIX.Isor.Common.Data.ZakladniEntita'.</typeparam>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{``0}.</returns>
            public static List<T> GetList<T>(DBLib db_dravidor, string codeLanguage) where T : ZakladniEntita
            {
                // Each shorter GetList overload passes null for the parts it lacks and forwards to
                // the five-parameter version, where a null db means the KZ wrapper.
                return GetList<T>(db_dravidor, null, null, null, codeLanguage);
            }
            /// <summary>
            /// Vrací seznam dle třídy implementující <see cref="NORSATIX.Isor.Common.Data.ZakladniEntita"/>.
            /// </summary>
            /// <typeparam name="T">The type object of class implementing 'NORSATIX.Isor.Common.Data.ZakladniEntita'.</typeparam>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="db">Specific <see cref="NORSATIX.Isor.Common.Data.DBLib_Wrapper"/> option (e.g. non essence db).</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{``0}.</returns>
            public static List<T> GetList<T>(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) where T : ZakladniEntita
            {
                return GetList<T>(db_dravidor, db, null, null, codeLanguage);
            }
            /// <summary>
            /// Gets the list.
            /// </summary>
            /// <typeparam name="T">The type object of class implementing 'NORSATIX.Isor.Common.Data.ZakladniEntita'.</typeparam>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="order">Result items order.</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{``0}.</returns>
            public static List<T> GetList<T>(DBLib db_dravidor, string order, string codeLanguage) where T : ZakladniEntita
            {
                return GetList<T>(db_dravidor, null, null, order, codeLanguage);
            }
            /// <summary>
            /// Gets the list.
            /// </summary>
            /// <typeparam name="T">The type object of class implementing 'NORSATIX.Isor.Common.Data.ZakladniEntita'.</typeparam>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="db">Specific <see cref="NORSATIX.Isor.Common.Data.DBLib_Wrapper" /> option (e.g. non essence db).</param>
            /// <param name="order">Result items order.</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{``0}.</returns>
            public static List<T> GetList<T>(DBLib db_dravidor, DBLib_Wrapper db, string order, string codeLanguage) where T : ZakladniEntita
            {
                return GetList<T>(db_dravidor, db, null, order, codeLanguage);
            }
            /// <summary>
            /// Gets the list.
            /// </summary>
            /// <typeparam name="T">The type object of class implementing 'NORSATIX.Isor.Common.Data.ZakladniEntita'.</typeparam>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="where">Filter expression (with no WHERE clause).</param>
            /// <param name="order">Result items order.</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{``0}.</returns>
            public static List<T> GetList<T>(DBLib db_dravidor, string where, string order, string codeLanguage) where T : ZakladniEntita
            {
                return GetList<T>(db_dravidor, null, where, order, codeLanguage);
            }
            /// <summary>
            /// Gets the list.
            /// </summary>
            /// <typeparam name="T">The type object of class implementing 'NORSATIX.Isor.Common.Data.ZakladniEntita'.</typeparam>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="db">Specific <see cref="NORSATIX.Isor.Common.Data.DBLib_Wrapper" /> option (e.g. non essence db).</param>
            /// <param name="where">Filter expression (with no WHERE clause).</param>
            /// <param name="order">Result items order.</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{``0}.</returns>
            public static List<T> GetList<T>(DBLib db_dravidor, DBLib_Wrapper db, string where, string order, string codeLanguage) where T : ZakladniEntita
            {
                if (object.ReferenceEquals(db, null))
                    db = KZ_ZakladniEntita.DbLibWrapperKZ;

                 List<T> result;

                Type type = typeof(T);
                // The switch matches only the type's simple Name, so this list decides which
                // entity classes may be loaded. Any other T throws NotSupportedException before a
                // query runs, and a new entity type needs its own case here.
                switch (type.Name)
                {
                    case "FinancniZaruka":
                    case "BankovniZaruka":
                    case "FinancniZajisteniUcet":
                    case "FinancniZajisteniCennePapiry":
                    case "Movitost":
                    case "Nemovitost":
                    case "NemovitostDetail":
                    case "OstatniZajisteni":
                    case "Pohledavka":
                    case "Pojisteni":
                    case "Ruceni":
                    case "Smenka":
                    case "SmenkaDetail":
                    case "Spoludluznik":
                    case "StatniZaruka":
                    case "Basel2":
                    case "LimitDluznik":
                    case "Partner":
                    case "Supervize":
                    case "Review":
                    case "ZajisteniPure":
                         result = ZakladniEntita.GetObjectList<T>(db_dravidor, db, where, order, codeLanguage);
                        break;
                    default:
                        throw new NotSupportedException(string.Format("Typ {0} není podporován.", type.FullName));
                        
                }
             return result;
            }

            #endregion

            #region Dohledání seznamů k danému zajištění
            /// <summary>
            /// Gets the list of history for Zajisteni.
            /// </summary>
            /// <param name="db_dravidor">The DBLib instance.</param>
            /// <param name="kodZajisteni">The Kod zajisteni of Zajisteni (i.e. the key property).</param>
            /// <param name="codeLanguage">The code language.</param>
            /// <returns>List{NORSATIX.Isor.KartaZajisteni.Data.Zajisteni}.</returns>
            /// <exception cref="System.ArgumentOutOfRangeException" />
            /// <remarks>Using <see cref="NORSATIX.Isor.KartaZajisteni.Data.ZajisteniPure"/> to get any Zajisteni type.</remarks>
            public static List<ZajisteniPure> Get_HistorieZajisteni(DBLib db_dravidor, string kodZajisteni, string codeLanguage)
            {

                List<ZajisteniPure> result;
    
                StringBuilder sbFilter = new StringBuilder();

                Regex r = new Regex(Zajisteni.cKodZajisteniRegexPattern);

                // The code is checked against Zajisteni.cKodZajisteniRegexPattern before it is
                // written between quotes into the filter text. A null kodZajisteni makes
                // Regex.IsMatch throw ArgumentNullException.
                if (!r.IsMatch(kodZajisteni))
                    throw new ArgumentOutOfRangeException("kodZajisteni", string.Format("Neodpovídá vzoru regulárního výrazu:{0}", Zajisteni.cKodZajisteniRegexPattern));

                // Sorting by CisloVerze descending puts the newest version first.
                string sbOrder2 = string.Format("{0} desc", DataHelper.GetColumnName_By_PropertyNameInclInherited<ZajisteniPure>("CisloVerze"));

                sbFilter.AppendFormat("{0} = '{1}'", DataHelper.GetColumnName_By_PropertyNameInclInherited<ZajisteniPure>("KodZajisteni"), kodZajisteni);

                // Every version that shares the code is returned; no active or current filter is
                // added here.
                result =  ZakladniEntita.GetObjectList<ZajisteniPure>(db_dravidor, KZ_ZakladniEntita.DbLibWrapperKZ, sbFilter.ToString(), sbOrder2, codeLanguage);

                return result;
            }

            public static List<SmenkaDetail> Get_Avaliste_Podle_SmenkaId(DBLib db_dravidor, long id, string codeLanguage)
            {
                // The foreign-key column is resolved from the IdZajisteni property through the
                // mapping, so the query follows a column rename. The two methods below use the
                // same pattern.
                string propertyName = MembersOf<SmenkaDetail>.GetName(sd => sd.IdZajisteni);
                string column = DataHelper.GetColumnName_By_PropertyName<SmenkaDetail>(propertyName);
                return GetFilteredList_PodleId<SmenkaDetail>(db_dravidor, column, id, codeLanguage);
            }

            public static List<NemovitostDetail> Get_Lv_Podle_NemovitostId(DBLib db_dravidor, long id, string codeLanguage)
            {
                string propertyName = MembersOf<NemovitostDetail>.GetName(nd => nd.IdZajisteni);
                string column = DataHelper.GetColumnName_By_PropertyName<NemovitostDetail>(propertyName);
                return GetFilteredList_PodleId<NemovitostDetail>(db_dravidor, column, id, codeLanguage);
            }

            public static List<LimitDluznik> Get_LimityDluznici_Podle_ZajisteniId(DBLib db_dravidor, long id, string codeLanguage)
            {
                string propertyName = MembersOf<LimitDluznik>.GetName(ld => ld.ZajisteniId);
                string column = DataHelper.GetColumnName_By_PropertyName<LimitDluznik>(propertyName);
                return GetFilteredList_PodleId<LimitDluznik>(db_dravidor, column, id, codeLanguage);
            }



            public static List<Poskytovatel> Get_Platni_Poskytovatele_Podle_ZajisteniId(DBLib db_dravidor, long id, string codeLanguage)
            {
                string propertyName = MembersOf<Poskytovatel>.GetName(p => p.ZajisteniId);
                string column = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName);

                // DateTime.Now is local time, and w_BETWEEN keeps providers whose PlatnostOd to
                // PlatnostDo range contains it.
                DateTime now = DateTime.Now;

                string propertyName2 = MembersOf<Poskytovatel>.GetName(p => p.PlatnostOd);
                string column2 = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName2);


                string propertyName3 = MembersOf<Poskytovatel>.GetName(p => p.PlatnostDo);
                string column3 = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName3);


                DBLib_Wrapper dbLibWrapper = Zajisteni.GetDbLibWrapper(Modul.KZ);
                DataFilter dataFilter = new DataFilter(dbLibWrapper);
                dataFilter.w_EQUAL(column, id);
                dataFilter.w_AND();
                dataFilter.w_BETWEEN(now, column2, column3);

                return ZakladniEntita.GetObjectList<Poskytovatel>(db_dravidor, dbLibWrapper, dataFilter.Where, null, codeLanguage);
            }

            /// <summary>
            /// Returns true when at least one provider row for the record is valid now and has
            /// IdPartner equal to idVystavce.
            /// </summary>
            public static bool JeVystavcePoskytovatel(DBLib db_dravidor, long idZajisteni, long idVystavce, string codeLanguage)
            {
                string propertyName = MembersOf<Poskytovatel>.GetName(p => p.ZajisteniId);
                string column = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName);

                string propertyName4 = MembersOf<Poskytovatel>.GetName(p => p.IdPartner);
                string columnIdPartner = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName4);


                DateTime now = DateTime.Now;

                string propertyName2 = MembersOf<Poskytovatel>.GetName(p => p.PlatnostOd);
                string column2 = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName2);


                string propertyName3 = MembersOf<Poskytovatel>.GetName(p => p.PlatnostDo);
                string column3 = DataHelper.GetColumnName_By_PropertyName<Poskytovatel>(propertyName3);


                DBLib_Wrapper dbLibWrapper = Zajisteni.GetDbLibWrapper(Modul.KZ);
                DataFilter dataFilter = new DataFilter(dbLibWrapper);
                dataFilter.w_EQUAL(column, idZajisteni);
                dataFilter.w_AND();
                dataFilter.w_BETWEEN(now, column2, column3);
                dataFilter.w_AND();
                dataFilter.w_EQUAL(columnIdPartner, idVystavce);

                var result = ZakladniEntita.GetObjectList<Poskytovatel>(db_dravidor, dbLibWrapper, dataFilter.Where, null, codeLanguage);

                return result.Count > 0;
            }

            /// <summary>
            /// Finds current Zruseny records whose SparovanaS points into this record's code line.
            /// It first collects the active ids of every version with the same KodZajisteni and a
            /// HistoriePlatnostOd not later than the given version's. It then returns records with
            /// no HistoriePlatnostDo whose SparovanaS is one of those ids. A record that fails to
            /// load, or carries LastError, yields an empty list.
            /// </summary>
            public static List<ZajisteniPure> Get_Nahradila_Podle_ZajisteniId(DBLib db_dravidor, long id, string codeLanguage)
            {
                List<ZajisteniPure> result = new List<ZajisteniPure>();

                DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;

                ZajisteniPure z = ObjectFactory.Get<ZajisteniPure>(db_dravidor, dbLW, id, codeLanguage);
                if (!z.IsLoaded || z.LastError != null)
                    return result;

                DataFilter dataFilter = new DataFilter(dbLW);
                dataFilter.w_EQUAL(DataHelper.GetColumnName_By_PropertyName<Zajisteni>("KodZajisteni"), z.KodZajisteni);
                dataFilter.w_AND();
                dataFilter.w_LESS_OR_EQUAL(
                    DataHelper.GetColumnName_By_PropertyName<Zajisteni>("HistoriePlatnostOd")
                    , z.HistoriePlatnostOd);

                // The id column name comes from Zajisteni's table attribute, while GetList<T,V>
                // takes the table name from ZajisteniPure's MapTableLoadListAttribute.
                string propertyOfZajistenyCol = ((cz.belletix.db.Mapping.TableAttribute)(MapTableAttribute.GetTableAttribute(typeof(Zajisteni))))
                                            .IdColumn;

                // validOnly = true adds the ISACTIVE = 1 condition, so inactive versions
                // contribute no ids.
                List<long> listOfSparovaneS = GetList<ZajisteniPure, long>(dbLW, 
                    propertyOfZajistenyCol, 
                    dataFilter.Where, dataFilter.Order, true);


                dataFilter = new DataFilter(dbLW);
                dataFilter.w_IN(
                    DataHelper.GetColumnName_By_PropertyName<Zajisteni>("SparovanaS"), 
                    listOfSparovaneS.Cast<object>().ToList()
                    );
                dataFilter.w_AND();
                dataFilter.w_IS_NULL(DataHelper.GetColumnName_By_PropertyName<Zajisteni>("HistoriePlatnostDo"));
                dataFilter.w_AND();
                dataFilter.w_EQUAL(DataHelper.GetColumnName_By_PropertyName<Zajisteni>("StavZajisteniId"), (int)Ciselnik_StavZajisteni.StavZajisteni.Zruseny);


                result = ZakladniEntita.GetObjectList<ZajisteniPure>(db_dravidor, dbLW, 
                    dataFilter.Where, dataFilter.Order, codeLanguage);

                return result;

            }

            /// <summary>
            /// Builds "column = id" as plain text; a long formats without quotes or separators, so
            /// column COL and id 42 give "COL = 42". It always uses the KZ wrapper and passes the
            /// empty string as order.
            /// </summary>
            private static List<T> GetFilteredList_PodleId<T>(DBLib db_dravidor, 
                string columnName, long id, string codeLanguage) where T : ZakladniEntita
            {
                StringBuilder sbFilter = new StringBuilder();
                string strOrder = string.Empty;

                sbFilter.AppendFormat("{0} = {1}", columnName, id);

                return ZakladniEntita.GetObjectList<T>(db_dravidor, 
                    KZ_ZakladniEntita.DbLibWrapperKZ, sbFilter.ToString(), strOrder,
                    codeLanguage);
            }

            /// <summary>
            /// Filters on one column equal to a value of any type V through DataFilter.w_EQUAL,
            /// using the KZ wrapper and the filter's own order.
            /// </summary>
            private static List<T> GetFilteredList_PodleX<T, V>(DBLib db_dravidor, 
                string columnName, V value, string codeLanguage)
                where T : ZakladniEntita
            {
                DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;
                DataFilter fltr = new DataFilter(dbLW);
                fltr.w_EQUAL(columnName, value);

                return ZakladniEntita.GetObjectList<T>(db_dravidor,
                    dbLW, fltr.Where, fltr.Order,
                    codeLanguage);
            }

            public static List<V> GetList<T, V>(DBLib_Wrapper dbLibWrapper, string columnName, string where, string order,
                bool validOnly
                )
            {
                if (string.IsNullOrEmpty(columnName))
                    throw new ArgumentOutOfRangeException("columnName", "is null or empty");

                Type t = typeof(T);
                List<V> result = new List<V>();

                // Získání mapovacích atributů třídy T
                MapTableLoadListAttribute tableAttr = MapTableLoadListAttribute.GetTableAttribute(t);

                StringBuilder sb_sql = new StringBuilder();
                StringBuilder sb_where = new StringBuilder();
                sb_sql.AppendFormat("SELECT t.{0} FROM {1} t", columnName, tableAttr.TableName);
                ParameterCollection parameters = dbLibWrapper.GetParameterCollection();
                if (validOnly)
                {
                    sb_where.Append(" @ISACTIVE = t.ISACTIVE");
                    parameters.AddInt("ISACTIVE", 1);
                }
                if (!string.IsNullOrEmpty(where))
                {
                    // The caller's where is appended without parentheses, and SQL AND binds
                    // tighter than OR, so a where containing OR needs its own parentheses.
                    if (sb_where.Length > 0)
                        sb_where.Append(" AND ");
                    sb_where.Append(where);
                }
                if (sb_where.Length > 0)
                    sb_sql.AppendFormat(" WHERE {0}", sb_where.ToString());

                if (!string.IsNullOrEmpty(order))
                    sb_sql.AppendFormat(" ORDER BY {0}", order);

                string sql = sb_sql.ToString();

                // načtení dat
                DataTable dt = dbLibWrapper.GetDataTable(sql, parameters);
                // A null table becomes an exception that names T and carries the SQL text.
                if (null == dt)
                    throw new Exception(string.Format("No datatable of type {0} loaded (sql:{1})", t.Name, sql));

                Type typeOfV = typeof(V);

                object id = null;
                foreach (DataRow row in dt.Rows)
                {
                    // SetValue converts the cell to V before the cast; row[0] is the single column
                    // selected above.
                    dbLibWrapper.SetValue(out id, row[0], typeOfV);
                    result.Add((V)id);
                }

                return result;                
            }

            /// <summary>
            /// The shorter GetCiselnikList overloads default where, order and notSelectedItemPopis
            /// to null and includingOutOfDate to false, and end in the seven-parameter version.
            /// </summary>
            public static List<T> GetCiselnikList<T>(DBLib db_dravidor, string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, null, null, null, false, codeLanguage);
            }

            public static List<T> GetCiselnikList<T>(DBLib db_dravidor, string notSelectedItemPopis, string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, null, null, notSelectedItemPopis, false, codeLanguage);
            }


            public static List<T> GetCiselnikList<T>(DBLib db_dravidor,
                string where, string order, string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, where, order, null, false, codeLanguage);
            }

            public static List<T> GetCiselnikList<T>(DBLib db_dravidor,
                string where, string order, string notSelectedItemPopis, string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, where, order, notSelectedItemPopis, false, codeLanguage);
            }

            /// <summary>
            /// Gets the ciselnik list.
            /// </summary>
            public static List<T> GetCiselnikList<T>(DBLib db_dravidor,
                string where, string order, string notSelectedItemPopis, bool includingOutOfDate, string codeLanguage)
                where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, null, where, order, notSelectedItemPopis, includingOutOfDate, codeLanguage);
            }



            public static List<T> GetCiselnikList<T>(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, db, null, null, null, false, codeLanguage);
            }

            public static List<T> GetCiselnikList<T>(DBLib db_dravidor, DBLib_Wrapper db,  string notSelectedItemPopis,
                string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, db, null, null, notSelectedItemPopis, false, codeLanguage);
            }


            public static List<T> GetCiselnikList<T>(DBLib db_dravidor, DBLib_Wrapper db,
                string where, string order, string codeLanguage) where T : ZakladniCiselnik
            {
                return GetCiselnikList<T>(db_dravidor, db, where, order, null, false, codeLanguage);
            }



 
            /// <summary>
            /// Gets the ciselnik list.
            /// </summary>
            public static List<T> GetCiselnikList<T>(DBLib db_dravidor, DBLib_Wrapper db,
                string where, string order, string notSelectedItemPopis, bool includingOutOfDate,
                string codeLanguage)
                where T : ZakladniCiselnik
            {

                // A null db means the KZ wrapper.
                if (object.ReferenceEquals(db, null))
                        db = KZ_ZakladniEntita.DbLibWrapperKZ;

                // Only a null order gets a default, and an empty string is kept as given.
                // Ciselnik_Ceske_Banky and Ciselnik_Mena sort by the Kod column, and every other
                // type by the PopisCZ column; both columns are resolved on ZakladniCiselnikKPP.
                if (object.ReferenceEquals(order, null))
                {
                    if (typeof(T) == typeof(Ciselnik_Ceske_Banky) || typeof(T) == typeof(Ciselnik_Mena))
                    {
                        string propertyName = MembersOf<ZakladniCiselnikKPP>.GetName(b => b.Kod);
                        string column = DataHelper.GetColumnName_By_PropertyName<ZakladniCiselnikKPP>(propertyName);

                        order = column;
                    }
                    else
                    {
                        string propertyName = MembersOf<ZakladniCiselnikKPP>.GetName(b => b.PopisCZ);
                        string column = DataHelper.GetColumnName_By_PropertyName<ZakladniCiselnikKPP>(propertyName);

                        order = column;
                    }
                }

                // Unless includingOutOfDate is set, this adds "SYSDATE BETWEEN <PlatnostOd column>
                // AND <PlatnostDo column>", which keeps entries valid at the database's current
                // date. Ciselnik_Podkategorie and Ciselnik_KategorieMovitosti never get this
                // filter. A caller's where "X = 3" becomes "(X = 3) AND (SYSDATE BETWEEN ...)".
                if (!includingOutOfDate && !(typeof(T) == typeof(Ciselnik_Podkategorie)) && !(typeof(T) == typeof(Ciselnik_KategorieMovitosti)))
                {
                    string strWhereFilter = string.Format("{0} BETWEEN {1} AND {2}", "SYSDATE",
                        DataHelper.GetColumnName_By_PropertyName<ZakladniCiselnik>(MembersOf<ZakladniCiselnik>.GetName(b => b.PlatnostOd)),
                        DataHelper.GetColumnName_By_PropertyName<ZakladniCiselnik>(MembersOf<ZakladniCiselnik>.GetName(b => b.PlatnostDo)));
                    if (!string.IsNullOrEmpty(where))
                        where = string.Format("({0}) AND ({1})", where, strWhereFilter);
                    else
                        where = strWhereFilter;
                }

                List<T> result;

                Type type = typeof(T);
                // This is the same simple-name check as in GetList. An unlisted lookup type throws
                // NotSupportedException after the where and order are built, but before any query
                // runs.
                switch (type.Name)
                {
                    case "Ciselnik_AnoNe":
                    case "Ciselnik_AnoNeNA":
                    case "Ciselnik_Banky_RBG":
                    case "Ciselnik_CastObce":
                    case "Ciselnik_Ceske_Banky":
                    case "Ciselnik_DruhAkcii":
                    case "Ciselnik_FormaCennehoPapiru":
                    case "Ciselnik_KatastralniUzemi":
                    case "Ciselnik_KategorieMovitosti":
                    case "Ciselnik_Kraj":
                    case "Ciselnik_KurzovyListek":
                    case "Ciselnik_LimitZavazkuRucitele":
                    case "Ciselnik_MapovaniKategorieNaTypy":
                    case "Ciselnik_Mena":
                    case "Ciselnik_MidasTS":
                    case "Ciselnik_Obec":
                    case "Ciselnik_Okres":
                    case "Ciselnik_Podkategorie":
                    case "Ciselnik_PodobaCennehoPapiru":
                    case "Ciselnik_Pojistovny":
                    case "Ciselnik_Pravo":
                    case "Ciselnik_SkupinaZajisteni":
                    case "Ciselnik_StavZajisteni":
                    case "Ciselnik_StatusZajisteni":
                    case "Ciselnik_TypBanky":
                    case "Ciselnik_TypRucitele":
                    case "Ciselnik_TypZajisteni":
                    case "Ciselnik_Uloha":
                    case "Ciselnik_VhodnostZastavy":
                    case "Ciselnik_PojistnePeriodicita":
                    case "Ciselnik_PravoPoradi":
                        result = ZakladniCiselnik.DejCiselnik<T>(db, codeLanguage, where, order);
                        // Any non-null notSelectedItemPopis, including the empty string, inserts a
                        // placeholder item at index 0, ahead of the sorted entries.
                        if(!ReferenceEquals(null,notSelectedItemPopis))
                            result.Insert(0, KZ_ZakladniCiselnik.GetNotSelectedItem<T>(db, codeLanguage, notSelectedItemPopis));
                        break;
                    default:
                        throw new NotSupportedException(string.Format("Typ {0} není podporován.", type.FullName));

                }
                return result;
            }


            #region konkrétní filtrované seznamy číselníků

            public static List<Ciselnik_KategorieMovitosti> GetList_Ciselnik_KategorieMovitosti_Podle_IdTypuZajisteni(DBLib db_dravidor,
                int typZajisteniId,
                string notSelectedItemPopis,
                string codeLanguage)
            {
                // These lookup overloads pass the name of the parent-key property and its id to
                // GetFilteredList_Ciselnik_PodleId. The overloads without notSelectedItemPopis
                // pass null, so no placeholder is added.
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_KategorieMovitosti>(db_dravidor, "TypZajisteniId",
                    typZajisteniId, notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_KategorieMovitosti> GetList_Ciselnik_KategorieMovitosti_Podle_IdTypuZajisteni(DBLib db_dravidor,
                int typZajisteniId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_KategorieMovitosti>(db_dravidor, "TypZajisteniId",
                    typZajisteniId, null, codeLanguage);
            }


            public static List<Ciselnik_Podkategorie> GetList_Ciselnik_PodkategorieMovitosti_Podle_IdKategorieMovitosti(DBLib db_dravidor
                , int kategorieMovitostiId, string notSelectedItemPopis, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_Podkategorie>(db_dravidor,
                    "KategorieId", kategorieMovitostiId, notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_Podkategorie> GetList_Ciselnik_PodkategorieMovitosti_Podle_IdKategorieMovitosti(DBLib db_dravidor
                , int kategorieMovitostiId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_Podkategorie>(db_dravidor,
                    "KategorieId", kategorieMovitostiId, null, codeLanguage);
            }

            public static List<Ciselnik_TypZajisteni> GetList_Ciselnik_TypZajisteni_Podle_IdSkupinyZajisteni(DBLib db_dravidor
                , int skupinaZajisteniId, string notSelectedItemPopis, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_TypZajisteni>(db_dravidor,
                    "SkupinaZajisteniId", skupinaZajisteniId, notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_TypZajisteni> GetList_Ciselnik_TypZajisteni_Podle_IdSkupinyZajisteni(DBLib db_dravidor
                , int skupinaZajisteniId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_TypZajisteni>(db_dravidor,
                    "SkupinaZajisteniId", skupinaZajisteniId, null, codeLanguage);
            }

            public static List<Ciselnik_Okres> GetList_Ciselnik_Okres_Podle_IdKraj(DBLib db_dravidor, long krajId,
                string notSelectedItemPopis, string codeLanguage)
            {
                // The long id is cast to int in the default unchecked context, so it must fit in
                // Int32, or it wraps to a different value. The Obec and Katastr overloads cast the
                // same way.
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_Okres>(db_dravidor, "KrajId", (int)krajId,
                    notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_Okres> GetList_Ciselnik_Okres_Podle_IdKraj(DBLib db_dravidor, long krajId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_Okres>(db_dravidor, "KrajId", (int)krajId, null, codeLanguage);
            }

            public static List<Ciselnik_Obec> GetList_Ciselnik_Obec_Podle_IdOkres(DBLib db_dravidor, long okresId,
                string notSelectedItemPopis, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_Obec>(db_dravidor, "OkresId", (int)okresId,
                    notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_Obec> GetList_Ciselnik_Obec_Podle_IdOkres(DBLib db_dravidor, long okresId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_Obec>(db_dravidor, "OkresId", (int)okresId, null, codeLanguage);
            }

            public static List<Ciselnik_KatastralniUzemi> GetList_Ciselnik_Katastr_Podle_IdObec(DBLib db_dravidor, long obecId,
                string notSelectedItemPopis, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_KatastralniUzemi>(db_dravidor, "ObecId", (int)obecId,
                    notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_KatastralniUzemi> GetList_Ciselnik_Katastr_Podle_IdObec(DBLib db_dravidor, long obecId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_KatastralniUzemi>(db_dravidor, "ObecId", 
                    (int)obecId, null, codeLanguage);
            }

            /// <summary>
            /// Maps obecId to a currently valid Ciselnik_Obec with the same KodObce and filters the
            /// parts by that entry's Id. An id of an out-of-date entry therefore still finds parts
            /// listed under the valid entry. It returns an empty list when no valid entry has that
            /// code, and the shorter overload below filters by obecId directly without this step.
            /// </summary>
            public static List<Ciselnik_CastObce> GetList_Ciselnik_CastObce_Podle_IdObec(DBLib db_dravidor, long obecId,
                string notSelectedItemPopis, string codeLanguage)
            {
                // The entry is loaded through ObjectFactory.DbLibWrapper with "CZ", not through
                // db_dravidor.
                var obec = new Ciselnik_Obec(ObjectFactory.DbLibWrapper, "CZ", obecId);
                
                StringBuilder sbFilter = new StringBuilder();
                string strOrder = string.Empty;

                // string.Format turns a null KodObce into the empty string. Single quotes are
                // doubled so the code can sit inside the quoted literal; for example, O'X becomes
                // O''X.
                string kodObce = string.Format("{0}", obec.KodObce).Replace("'", "''");
                sbFilter.AppendFormat("{0} = '{1}'", "CIS_KOD", kodObce);

                // The validity filter applies here, so only entries valid at SYSDATE are
                // candidates. The order passed is the empty string, so FirstOrDefault takes
                // whichever matching row comes first.
                var realObec = GetCiselnikList<Ciselnik_Obec>(db_dravidor, sbFilter.ToString(), strOrder,
                    codeLanguage).FirstOrDefault();
                if (null == realObec)
                    return new List<Ciselnik_CastObce>();

                return GetFilteredList_Ciselnik_PodleId<Ciselnik_CastObce>(db_dravidor, "ObecId", 
                    (int)realObec.Id, notSelectedItemPopis, codeLanguage);
            }

            public static List<Ciselnik_CastObce> GetList_Ciselnik_CastObce_Podle_IdObec(DBLib db_dravidor, long obecId, string codeLanguage)
            {
                return GetFilteredList_Ciselnik_PodleId<Ciselnik_CastObce>(db_dravidor, "ObecId", (int)obecId, null, codeLanguage);
            }



            /// <summary>
            /// Builds "&lt;fk column&gt; = &lt;id&gt;" from T's mapping of fkPropertyName and sorts
            /// by the PopisCZ column; the validity filter stays on except for the types
            /// GetCiselnikList exempts. The placeholder is inserted here, after the list returns,
            /// because the overload called passes none.
            /// </summary>
            private static List<T> GetFilteredList_Ciselnik_PodleId<T>(DBLib db_dravidor, string fkPropertyName, int fkId,
                string notSelectedItemPopis, string codeLanguage) where T : ZakladniCiselnik
            {
                StringBuilder sbFilter = new StringBuilder();
                string strOrder = string.Empty;
                DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;
                sbFilter.AppendFormat("{0} = {1}",DataHelper.GetColumnName_By_PropertyName<T>(fkPropertyName), fkId);
                string propertyName = MembersOf<ZakladniCiselnikKPP>.GetName(b => b.PopisCZ);
                string column = DataHelper.GetColumnName_By_PropertyName<ZakladniCiselnikKPP>(propertyName);

                strOrder = column;
                
                List<T> result = GetCiselnikList<T>(db_dravidor, dbLW, sbFilter.ToString(), strOrder,
                    codeLanguage);
                if (!ReferenceEquals(null, notSelectedItemPopis))
                    result.Insert(0, KZ_ZakladniCiselnik.GetNotSelectedItem<T>(dbLW, codeLanguage, notSelectedItemPopis));
                return result;
            }
            #endregion


            #region Filtered list
            /// <summary>
            /// The whole filter is handed to ZajisteniFilterHelper.ProcessFilter.
            /// </summary>
            public static List<Zajisteni> Get_SeznamZajisteni_Filtered(DBLib db_dravidor,  ZajisteniFiltr filtr,
                string userName, string codeLanguage)
            {
                ZajisteniFilterHelper filtrHelper = new ZajisteniFilterHelper();
                List<Zajisteni> result = filtrHelper.ProcessFilter(db_dravidor, filtr, userName, codeLanguage);

                return result;
            }

            public static List<Int64> GetPartnerIds(DBLib db, string prijmeni, string jmeno,
                string ic_rc, string userName)
            {
                // The partner search goes through SubjectDirectoryAdapter.GetPartneri, and only
                // the ids are kept.
                List<long> result = SubjectDirectoryAdapter.GetPartneri(db, prijmeni, jmeno,
                    ic_rc, userName).Select(p => p.Id).ToList();

                return result;
            } 
            #endregion

            #endregion

        #endregion

        #region HMP Metody
        /// <summary>
        /// Saves valuation changes, in a transaction of its own when none is open. It reloads the
        /// record with user and task, copies HrlCZK, ArvCZK, HrlEUR and ArvEUR from the given
        /// object, fills the Pohledavka defaults and discount, then calls Save. With its own
        /// transaction it commits only when Save returns a value above 0, and rolls back otherwise,
        /// including when an exception escapes. Inside a caller's transaction it neither commits
        /// nor rolls back.
        /// </summary>
        internal static long? Update(DBLib db_dravidor, DBLib_Wrapper dbLW, Zajisteni zajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            long? result = null;
            bool transactionOpenInit = false;

            if (object.ReferenceEquals(zajisteni, null))
                throw new Exception("Není definován objekt zajištění.");

            if (object.ReferenceEquals(dbLW, null))
                dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;

            // The assignment records whether this call is opening the transaction before
            // BeginTransaction runs; a failed BeginTransaction throws.
            if ((transactionOpenInit = !dbLW.IsTransactionOpen) && !dbLW.BeginTransaction())
                throw new Exception("Nepodařilo se otevřít transakci.");

            try
            {
                // The reload uses the given id, type, user and task. The four valuation fields
                // below are the only values taken from the passed object.
                Zajisteni z2 = ObjectFactory.GetZajisteni(db_dravidor, dbLW, zajisteni.Id,
                    zajisteni.TypZajisteniId, idUzivatel, uloha, codeLanguage);

                // A LastError is rethrown before IsLoaded is checked.
                if (!object.ReferenceEquals(z2.LastError, null))
                    throw z2.LastError;

                if (!z2.IsLoaded)
                    throw new Exception("Nepodařilo se načíst a zamknout zajištění.");

                z2.HrlCZK = zajisteni.HrlCZK;
                z2.ArvCZK = zajisteni.ArvCZK;
                z2.HrlEUR = zajisteni.HrlEUR;
                z2.ArvEUR = zajisteni.ArvEUR;

                // Only KUPTZ is excluded here, so PohledavkaZPojisteni records also get the
                // defaults and the discount lookup. Unset EvidenceVRIS defaults to 0 and unset
                // ZapsanoVRegistru to 1. The rate comes from Ciselnik_DiskontniSazby for the type
                // and those two values, and Diskont and DiskontKZ change only when a rate is
                // found. The condition reads group and type from the passed object, not from the
                // reload.
                if (zajisteni.SkupinaZajisteniId == (int)Ciselnik_SkupinaZajisteni.SkupinaZajisteni.Pohledavka
                    && zajisteni.TypZajisteniId != (int)Ciselnik_TypZajisteni.TypZajisteni.KUPTZ)
                {
                    if (!((Pohledavka)z2).EvidenceVRIS.HasValue) ((Pohledavka)z2).EvidenceVRIS = 0;
                    if (!((Pohledavka)z2).ZapsanoVRegistru.HasValue) ((Pohledavka)z2).ZapsanoVRegistru = 1;
                    int? diskont = Ciselnik_DiskontniSazby.GetDiskont(dbLW, zajisteni.TypZajisteniId.Value,
                        ((Pohledavka)z2).ZapsanoVRegistru.Value, ((Pohledavka)z2).EvidenceVRIS.Value);
                    if (diskont.HasValue)
                    {
                        z2.Diskont = z2.DiskontKZ = diskont;
                    }
                }
                // Save is called with true, and its return value alone drives the commit decision
                // in the finally block.
                result = z2.Save(true, idUzivatel, uloha);

            }
            finally
            {
                // Only the call that opened the transaction ends it.
                if (transactionOpenInit)
                {
                    if (result.HasValue && result.Value > 0)
                        dbLW.CommitTransaction();
                    else
                        dbLW.RollbackTransaction();
                }
            }

            return result;
        }

        /// <summary>
        /// Mění zajištění v prohlížeči zajištění.
        /// </summary>
        public static Zajisteni Zmenit(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            // Takes a record for editing. It requires IsActual, loads with user and task, and
            // returns the entity only when Id is positive and Lock returns a value; otherwise it
            // returns null. idZajisteni.Value throws InvalidOperationException for null, here and
            // in each method below that takes long?.
            Zajisteni result = null;

            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                result = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, idUser, uloha, "CZ");
                if (result.Id > 0)
                {
                    if (result.Lock(idUser, uloha).HasValue)
                        return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Zajištění je již je připraveno k editaci v tuto chvíli a uvolňuje se v prohlížeči zajištění.
        /// </summary>
        public static long? UvolnitKEditaci(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            // The record loads before the IsActual check, which loads it again. The method returns
            // the id when Unlock succeeds, and null otherwise.
            Zajisteni result = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");

            if (IsActual(db_dravidor, idZajisteni.Value, edited))
                if (result.Unlock(idUser, uloha))
                    return result.Id;

            return null;
        }
        /// <summary>
        /// Ověřuje zajištění.
        /// </summary>
        public static long? Overit(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            // Overit, Zneplatnit, ZnovuAktivovat, Ukoncit and VratitMeziAktivni share this shape:
            // load with "CZ", check IsActual, then return the entity method's result, or null when
            // the check fails.
            Zajisteni zajisteni = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");
            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                return zajisteni.Overit(idUser, uloha);
            }
            return null;
        }

        /// <summary>
        /// Zneplatní zajištění.
        /// </summary>
        public static long? Zneplatnit(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            Zajisteni zajisteni = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");
            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                return zajisteni.Zneplatnit(idUser, uloha);
            }
            return null;
        }
        /// <summary>
        /// Znovu aktivuje již neaktivní zajištění. Děje se za určitých okolností.
        /// </summary>
        public static long? ZnovuAktivovat(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            Zajisteni zajisteni = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");
            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                return zajisteni.Znovuaktivovat(idUser, uloha);
            }
            return null;
        }
        /// <summary>
        /// Ukončí platnost zajištění.
        /// </summary>
        public static long? Ukoncit(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            Zajisteni zajisteni = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");
            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                return zajisteni.Ukoncit(idUser, uloha);
            }
            return null;
        }
        /// <summary>
        /// Vrací aktivní zajištění (zajištění je před touto operací).
        /// </summary>
        public static long? VratitMeziAktivni(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            Zajisteni zajisteni = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");
            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                return zajisteni.VratitMeziAktivni(idUser, uloha);
            }
            return null;
        }
        /// <summary>
        /// Vytvoří a bere k editaci novou verzi aktuálního zajištění.
        /// </summary>
        public static long? NovaVerze(DBLib db_dravidor, long? idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {

            Zajisteni zajisteno = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni.Value, "CZ");
            if (IsActual(db_dravidor, idZajisteni.Value, edited))
            {
                // Rozpracovany is set on the loaded object before CreateVersion receives it.
                zajisteno.StavZajisteniId = (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany;
                return CreateVersion(zajisteno, idUser, uloha);
            }
            return null;
        }
        /// <summary>
        /// Vytvoří novou verzi zajištění.
        /// </summary>
        public static long CreateVersion(Zajisteni entity, long currentUser, Ciselnik_Uloha.Uloha uloha)
        {
            return entity.CreateVersion(currentUser, uloha);
        }
        /// <summary>
        /// Aktualizuje nebo vytvoří nové zajištění.
        /// </summary>
        public static long UpdateOrCreate(Zajisteni entity, long currentUser, Ciselnik_Uloha.Uloha uloha, DateTime edited)
        {
            // The state is set to Rozpracovany on every call, before UpdateOrCreate runs.
            entity.StavZajisteniId = (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany;
            return entity.UpdateOrCreate(currentUser, uloha);
        }

        #endregion

        /// <summary>
        /// This is the negation of IsPlatne: true once HistoriePlatnostDo has any value.
        /// </summary>
        public static bool IsHistorical(Zajisteni zajisteni)
        {
            return zajisteni.HistoriePlatnostDo.HasValue ? true : false;
        }

        /// <summary>
        /// Loads with the flag true and "CZ", and reports whether the loaded Id equals idZajisteni;
        /// the methods above use it as their gate.
        /// </summary>
        public static bool IsActual(DBLib db_dravidor, long idZajisteni, DateTime timestamp)
        {
            Zajisteni z = ObjectFactory.GetZajisteni(db_dravidor, idZajisteni, true, "CZ");
            return z.Id.Equals(idZajisteni);
        }

        public static bool IsInEssInprocess(DBLib db_dravidor, long idZajisteni)
        {
            string sql = @"select (
							select count(1) 
							from id_corplimitcollateral col
							join rm_document doc on doc.iddocument = col.iddocument
							join rm_documentstatetype dst on dst.iddocumentstatetype = doc.iddocumentstatetype
							join rm_docinfolder dif on dif.iddocument = doc.iddocument
							join rm_folder f on f.idfolder = dif.idfolder
							join rm_folderstatetype fst on fst.idfolderstatetype = f.idfolderstatetype
							where col.idzajisteni = @ID
							and @NOW between col.validfrom and col.validto
							and dst.code <> 'CANCELED' and fst.code = 'INPROCESS'
							) + (
							select count(1) 
							from rm_documentitemex dx
							join rm_documentitem di on di.iddocumentitem = dx.iddocumentitem
							join rm_documentitemstatetype dis on dis.iddocumentitemstatetype = di.iddocumentitemstatetype
							join rm_document doc on doc.iddocument = di.iddocument
							join rm_documentstatetype dst on dst.iddocumentstatetype = doc.iddocumentstatetype
							join rm_docinfolder dif on dif.iddocument = doc.iddocument
							join rm_folder f on f.idfolder = dif.idfolder
							join rm_folderstatetype fst on fst.idfolderstatetype = f.idfolderstatetype
							where dx.idzajisteni = @ID
							and dis.code <> 'CANCELED' and dst.code <> 'CANCELED' and fst.code = 'INPROCESS'
							) from dual";

            ParameterCollection paramCol = new ParameterCollection(db_dravidor);
            paramCol.AddLong("ID", idZajisteni);
            paramCol.AddDateTime("NOW", DateTime.Now);

            return (db_dravidor.GetLongResult(sql, paramCol) > 0);
        }

        /// <summary>
        /// Looks up the CIS_ID of the active STAV_ZAJISTENI entry with code 'O', then counts
        /// ZAJISTENI rows with the given KOD_ZAJISTENI in that state. The count covers all
        /// versions, with no ISACTIVE or history filter. idOvereno is reused to hold the count, and
        /// any count above zero gives true.
        /// </summary>
        public static bool OverenaVMinulosti(string kod)
        {
            DBLib_Wrapper wrapper = Zajisteni.GetDbLibWrapper(Modul.KZ);
            string sql = "select CIS_ID from CISELNIK where CIS_TYP = 'STAV_ZAJISTENI' and CIS_KOD = 'O' and ISACTIVE = 1";
            long idOvereno = wrapper.DBLib.GetLongResult(sql, (ParameterCollection)null);

            sql = "select count(*) from ZAJISTENI where KOD_ZAJISTENI = @KOD and STAV_ZAJISTENI = @STAV";
            ParameterCollection pc = new ParameterCollection(wrapper.DBLib);
            pc.AddString("KOD", kod);
            pc.AddLong("STAV", idOvereno);
            idOvereno = wrapper.DBLib.GetLongResult(sql, pc);

            return (idOvereno > 0);
        }

        /// <summary>
        /// Metoda nastavuje flag pro změny v Basel II.
        /// </summary>
        /// <param name="db">DBLib</param>
        /// <param name="idZajisteni">Id zajištění</param>
        public static void SetBaselIIChanged(DBLib db, long idZajisteni)
        {
            // Appends the fixed marker text to HISTORIE_POPIS_ZMEN once and sets BASELII_CHANGED =
            // 1 in the same UPDATE. A NULL or missing value starts from the empty string. When the
            // text already contains the marker, nothing is written, so the flag is not set again.
            string sql = "select HISTORIE_POPIS_ZMEN from ZAJISTENI where ID_ZAJISTENI = @ID_ZAJISTENI";
            ParameterCollection parms = new ParameterCollection(db);
            parms.AddLong("ID_ZAJISTENI", idZajisteni);
            string old = string.Empty;
            object result = db.GetObject(sql, parms);
            if (result != null && result != System.DBNull.Value)
            {
                old = Convert.ToString(result);
            }
            string bIIText = "Změna Basel II údajů";
            if (!old.Contains(bIIText))
            {
                old = string.Format("{0}{1}{2}", old, Environment.NewLine, bIIText);
                // Keeps the last 4000 characters, dropping the oldest text at the start. For
                // example, 3990 old characters plus a two-character newline and the 20-character
                // marker give 4012; startChar is 12, and the result is 4000 characters ending with
                // the marker. Exactly 4000 gives startChar 0 and no change.
                if (old.Length >= 4000)
                {
                    int startChar = old.Length - 4000;
                    old = old.Substring(startChar, 4000);
                }

                sql = "update ZAJISTENI set HISTORIE_POPIS_ZMEN = @HISTORIE, BASELII_CHANGED = 1 where ID_ZAJISTENI = @ID_ZAJISTENI";
                parms = new ParameterCollection(db);
                parms.AddLong("ID_ZAJISTENI", idZajisteni);
                parms.AddString("HISTORIE", old);
                db.ExecuteNonQuery(sql, parms);
            }
        }

        public static long GetActualId(DBLib db_kz, long idZajisteni)
        {
            long result = 0;

            // The subquery finds the code of the given id; the outer query returns the active row
            // with that code and no historie_platnost_do, which is the current version of the
            // record's code line.
            string sql = "select ID_ZAJISTENI from ZAJISTENI where historie_platnost_do is null and KOD_ZAJISTENI = (select kod_zajisteni from zajisteni where id_zajisteni = @IDZ) and ISACTIVE = 1";
            ParameterCollection parms = new ParameterCollection(db_kz);
            parms.AddLong("IDZ", idZajisteni);
            result = db_kz.GetLongResult(sql, parms);

            return result;
        }

        /// <summary>
        /// A NULL value or missing row gives false, and Convert.ToBoolean maps any nonzero number
        /// to true.
        /// </summary>
        public static bool IsWorkout(DBLib dbKz, long idZajisteni)
        {
            Boolean result = false;

            string sql = "select WORKOUT from ZAJISTENI where ID_ZAJISTENI = @IDZ";
            ParameterCollection parms = new ParameterCollection(dbKz);
            parms.AddLong("IDZ", idZajisteni);
            object objResult = dbKz.GetObject(sql, parms);
            if (objResult != null && objResult != System.DBNull.Value)
            {
                result = Convert.ToBoolean(objResult);
            }
            return result;
        }

        public static List<Ciselnik_TypZajisteni> GetList_Ciselnik_TypZajisteni_Podle_IdSkupinyZajisteni(DBLib db_dravidor
            , int skupinaZajisteniId
            , string notSelectedItemPopis, bool includingOutOfDate, string codeLanguage)
        {
            // These overloads take int ids and an includingOutOfDate flag and call the
            // six-parameter GetFilteredList_Ciselnik_PodleId. That helper passes
            // notSelectedItemPopis on to GetCiselnikList, which inserts the placeholder.
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_TypZajisteni>(db_dravidor,
                "SkupinaZajisteniId", skupinaZajisteniId, notSelectedItemPopis, includingOutOfDate, codeLanguage);
        }
        public static List<Ciselnik_TypZajisteni> GetList_Ciselnik_TypZajisteni_Podle_IdSkupinyZajisteni(DBLib db_dravidor
            , int skupinaZajisteniId, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_TypZajisteni>(db_dravidor,
                "SkupinaZajisteniId", skupinaZajisteniId, null, includingOutOfDate, codeLanguage);
        }

        public static List<Ciselnik_Okres> GetList_Ciselnik_Okres_Podle_IdKraj(DBLib db_dravidor, int krajId, string notSelectedItemPopis, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_Okres>(db_dravidor, "KrajId", krajId, notSelectedItemPopis, includingOutOfDate, codeLanguage);
        }
        public static List<Ciselnik_Okres> GetList_Ciselnik_Okres_Podle_IdKraj(DBLib db_dravidor, int krajId, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_Okres>(db_dravidor, "KrajId", krajId, null, includingOutOfDate, codeLanguage);
        }

        public static List<Ciselnik_Obec> GetList_Ciselnik_Obec_Podle_IdOkres(DBLib db_dravidor, int okresId, string notSelectedItemPopis, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_Obec>(db_dravidor, "OkresId", okresId, notSelectedItemPopis, includingOutOfDate, codeLanguage);
        }
        public static List<Ciselnik_Obec> GetList_Ciselnik_Obec_Podle_IdOkres(DBLib db_dravidor, int okresId, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_Obec>(db_dravidor, "OkresId", okresId, null, includingOutOfDate, codeLanguage);
        }

        public static List<Ciselnik_KatastralniUzemi> GetList_Ciselnik_Katastr_Podle_IdObec(DBLib db_dravidor, int obecId, string notSelectedItemPopis, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_KatastralniUzemi>(db_dravidor, "ObecId", obecId, notSelectedItemPopis, includingOutOfDate, codeLanguage);
        }
        public static List<Ciselnik_KatastralniUzemi> GetList_Ciselnik_Katastr_Podle_IdObec(DBLib db_dravidor, int obecId, bool includingOutOfDate, string codeLanguage)
        {
            return GetFilteredList_Ciselnik_PodleId<Ciselnik_KatastralniUzemi>(db_dravidor, "ObecId", obecId, null, includingOutOfDate, codeLanguage);
        }

        /// <summary>
        /// Same filter and order as the five-parameter helper, but includingOutOfDate is passed
        /// through; when it is true, the SYSDATE validity filter is dropped.
        /// </summary>
        private static List<T> GetFilteredList_Ciselnik_PodleId<T>(DBLib db_dravidor, string fkPropertyName, int fkId,
                string notSelectedItemPopis, bool includingOutOfDate, string codeLanguage) where T : ZakladniCiselnik
        {
            StringBuilder sbFilter = new StringBuilder();
            string strOrder = string.Empty;
            DBLib_Wrapper dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;
            sbFilter.AppendFormat("{0} = {1}", DataHelper.GetColumnName_By_PropertyName<T>(fkPropertyName), fkId);
            string propertyName = MembersOf<ZakladniCiselnikKPP>.GetName(b => b.PopisCZ);
            string column = DataHelper.GetColumnName_By_PropertyName<ZakladniCiselnikKPP>(propertyName);

            strOrder = column;

            List<T> result = GetCiselnikList<T>(db_dravidor, dbLW, sbFilter.ToString(), strOrder,
                notSelectedItemPopis, includingOutOfDate, codeLanguage);
            return result;
        }



        #endregion
    }
}
