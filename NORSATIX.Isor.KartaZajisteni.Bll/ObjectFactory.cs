/*
 * Builds collateral and related entity objects by their concrete class. The GetZajisteni overloads
 * first find the class for an id, either from the database or from a given type id. They then call
 * the matching generic Get overload through reflection, with that class as T. Every Get overload
 * funnels into the six-parameter Get. That method uses the shared KZ wrapper when none is given
 * and picks one of three constructor argument shapes by the type's simple name. Lookups by
 * collateral code, or with actual set, first resolve an id and then take the same path.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    public static class ObjectFactory
    {
        /// <summary>
        /// Read on every access, so it always returns the current
        /// KZ_ZakladniEntita.DbLibWrapperKZ.
        /// </summary>
        public static DBLib_Wrapper DbLibWrapper { get => KZ_ZakladniEntita.DbLibWrapperKZ; }

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Vraci objekt zajisteni - daneho jako ID zajisteni ale je nutne rozlisit jeho TYP
        /// Je nejdulezitejsi method !
        /// </summary>
        /// <param name="db_dravidor"></param>
        /// <param name="id"></param>
        /// <param name="codeLanguage"></param>
        /// <returns></returns>
        public static Zajisteni GetZajisteni(DBLib db_dravidor, long id, string codeLanguage)
        {
            // The stored collateral type decides T, so the object returned is that concrete
            // subclass even though it is typed as Zajisteni.
            Type enityType = ZajisteniBll.GetTypeOfZajisteni(db_dravidor, id, codeLanguage);
            Type[] types = new List<Type> { typeof(DBLib), typeof(long), typeof(string) }.ToArray();
            // This exact parameter list selects the generic Get<T>(DBLib, long, string).
            // MakeGenericMethod must close it over the resolved type before it can be invoked.
            var methodGeneric = typeof(ObjectFactory).GetMethod("Get", types);
            var method = methodGeneric.MakeGenericMethod(enityType);
            // The target is null because Get is static. An exception thrown inside Get, such as
            // NotSupportedException for an unlisted type, reaches the caller wrapped in
            // TargetInvocationException.
            object obj = method.Invoke(null, new object[] { db_dravidor, id, codeLanguage });

            Zajisteni result = (Zajisteni)obj;

            return result;
        }

        /// <summary>
        /// Vraci objekt zajisteni - daneho jako KOD ZAJISTENI ale je nutne rozlisit jeho TYP.
        /// Tedy je vrazena aktualni verze zajisteni, protoze kod je volitelny a nevyuziva se nikde jinde.
        /// </summary>
        /// <param name="db_dravidor"></param>
        /// <param name="kodZajisteni"></param>
        /// <param name="codeLanguage"></param>
        /// <returns></returns>
        public static Zajisteni GetZajisteni(DBLib db_dravidor, string kodZajisteni, string codeLanguage)
        {
            // Uses the shared KZ wrapper from DbLibWrapper.
            return GetZajisteni(db_dravidor, DbLibWrapper, kodZajisteni, codeLanguage);
        }

        /// <summary>
        /// JIZ NEPOUZIVAT - NEBYLA TATO METODA SPISE UZ POVODNE NEMELA EXISTOVAT
        /// misto ni nyni pouzivat
        /// Logic.KZ.GetZajisteniByKodZajisteni
        /// zajisteni.KodZajisteni
        /// ObjectFactory.GetZajisteni(db, long)
        /// </summary>
        /// <param name="db_dravidor"></param>
        /// <param name="kodZajisteni"></param>
        /// <param name="codeLanguage"></param>
        /// <returns></returns>
        public static Zajisteni GetZajisteni(DBLib db_dravidor, DBLib_Wrapper dbLW, string kodZajisteni, string codeLanguage)
        {
            Regex r = new Regex(Zajisteni.cKodZajisteniRegexPattern);
            // A code that does not match the pattern is only logged, and the lookup still runs
            // with it.
            if (!r.IsMatch(kodZajisteni))
            {
                log.ErrorFormat("ArgumentOutOfRangeException kodZajisteni {0} Neodpovídá vzoru regulárního výrazu: {1}", kodZajisteni, Zajisteni.cKodZajisteniRegexPattern);
            }

            var filter = GetDataFilter();
            // Tedy je vrazena aktualni verze zajisteni, protoze kod je volitelny a nevyuziva se nikde jinde.
            filter.w_EQUAL(DataHelper<Zajisteni>.GetColumnName_By_Property(z => z.KodZajisteni), kodZajisteni);
            // Descending version order puts the highest CisloVerze first. For example, rows with
            // versions 3, 2 and 1 for one code resolve to the id of version 3.
            filter.o_DESC(DataHelper<Zajisteni>.GetColumnName_By_Property(z => z.CisloVerze));
            var objects = ZakladniEntita.GetObjectList<ZajisteniPure>(db_dravidor, dbLW, filter.Where, filter.Order, codeLanguage);
            // If no row has this code, the method returns null instead of throwing.
            if (!objects.Any())
            {
                return null;
            }
            // Goes through the overload with actual false, so exactly the chosen row's id is
            // loaded.
            return GetZajisteni(db_dravidor, dbLW, objects.First().Id, codeLanguage);
        }

        public static Zajisteni GetZajisteni(DBLib db_dravidor, long id, bool actual, string codeLanguage)
        {
            if (actual) // Tedy je vrazena aktualni verze zajisteni
            {
                // ZajisteniPure is built with its last argument true, as in GetActual. If nothing
                // loads, the method returns null before any type lookup.
                ZajisteniPure pureZajisteni = new ZajisteniPure(db_dravidor, DbLibWrapper, codeLanguage, id, true);
                if (!pureZajisteni.IsLoaded)
                {
                    return null;
                }
                // From here on the loaded Id, not the id passed in, decides both the type and the
                // object fetched.
                id = pureZajisteni.Id;
            }

            Type enityType = ZajisteniBll.GetTypeOfZajisteni(db_dravidor, id, codeLanguage);
            Type[] types = new List<Type> { typeof(DBLib), typeof(long), typeof(string) }.ToArray();
            var methodGeneric = typeof(ObjectFactory).GetMethod("Get", types);
            var method = methodGeneric.MakeGenericMethod(enityType);
            object obj = method.Invoke(null, new object[] { db_dravidor, id, codeLanguage });

            Zajisteni result = (Zajisteni)obj;

            return result;
        }

        public static Zajisteni GetZajisteni(DBLib db_dravidor, DBLib_Wrapper dbLW, long id, string codeLanguage)
        {
            // Fixes actual to false, so the given id is loaded as it is.
            return GetZajisteni(db_dravidor, dbLW, id, false, codeLanguage);

        }

        public static Zajisteni GetZajisteni(DBLib db_dravidor, DBLib_Wrapper dbLW, long id, bool actual, string codeLanguage)
        {
            if (actual) // Tedy je vrazena aktualni verze zajisteni
            {
                // The current version is loaded through the caller's dbLW, while the type lookup
                // below uses db_dravidor only.
                ZajisteniPure pureZajisteni = new ZajisteniPure(db_dravidor, dbLW, codeLanguage, id, true);
                if (!pureZajisteni.IsLoaded)
                {
                    return null;
                }
                id = pureZajisteni.Id;
            }

            Type enityType = ZajisteniBll.GetTypeOfZajisteni(db_dravidor, id, codeLanguage);
            // Dispatches to Get<T>(DBLib, DBLib_Wrapper, long, string), so the object is built
            // with the caller's wrapper instead of the shared one.
            Type[] types = new List<Type> { typeof(DBLib), typeof(DBLib_Wrapper), typeof(long), typeof(string) }.ToArray();
            var methodGeneric = typeof(ObjectFactory).GetMethod("Get", types);
            var method = methodGeneric.MakeGenericMethod(enityType);
            object obj = method.Invoke(null, new object[] { db_dravidor, dbLW, id, codeLanguage });

            Zajisteni result = (Zajisteni)obj;

            return result;
        }

        public static Zajisteni GetZajisteni(DBLib db_dravidor, long id, long userId, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            // Carries a user id and task. It dispatches to the five-parameter Get, which passes
            // both on to the collateral constructors.
            Type enityType = ZajisteniBll.GetTypeOfZajisteni(db_dravidor, id, codeLanguage);
            Type[] types = new List<Type> { typeof(DBLib), typeof(long), typeof(long), typeof(Ciselnik_Uloha.Uloha), typeof(string) }.ToArray();
            var methodGeneric = typeof(ObjectFactory).GetMethod("Get", types);
            var method = methodGeneric.MakeGenericMethod(enityType);
            object obj = method.Invoke(null, new object[] { db_dravidor, id, userId, uloha, codeLanguage });

            Zajisteni result = (Zajisteni)obj;

            return result;
        }

        public static Zajisteni GetZajisteni(DBLib db_dravidor, DBLib_Wrapper dbLW, long id, int? typId, long userId, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            // A supplied typId is cast to SkupinyZajisteni_Typy and mapped without a database
            // read. Only when typId is null is the type looked up by id through dbLW.
            Type enityType = typId.HasValue ? Zajisteni.GetTypeOfZajisteni((SkupinyZajisteni_Typy)typId.Value) : Zajisteni.GetTypeOfZajisteni(db_dravidor, dbLW, id, codeLanguage);
            Type[] types = new List<Type> { typeof(DBLib), typeof(DBLib_Wrapper), typeof(long), typeof(long), typeof(Ciselnik_Uloha.Uloha), typeof(string) }.ToArray(); 
            var methodGeneric = typeof(ObjectFactory).GetMethod("Get", types);
            var method = methodGeneric.MakeGenericMethod(enityType);

            object obj = method.Invoke(null, new object[] { db_dravidor, dbLW, id, userId, uloha, codeLanguage });

            Zajisteni result = (Zajisteni)obj;

            return result;
        }

        /// <summary>
        /// Vraci objekt podle typu, kterej pouziva reflexi a metodu Get.
        /// Na to je volani metody Get takto univerzalni, protoze se na ne lze dotazat ruznou verzi podle druhu instance, jako cele zajisteni, nebo jen cast.
        /// </summary>
        /// <param name="enitityType"></param>
        /// <param name="codeLanguage"></param>
        /// <returns></returns>
        public static Zajisteni GetZajisteni(DBLib db_dravidor, Type enitityType, string codeLanguage)
        {
            // No id is passed, so Get uses the constructor without an id and returns a new
            // instance of the requested type.
            Type[] types = new List<Type> { typeof(DBLib), typeof(string) }.ToArray();
            var methodGeneric = typeof(ObjectFactory).GetMethod("Get", types);
            var method = methodGeneric.MakeGenericMethod(enitityType);
            object obj = method.Invoke(null, new object[] { db_dravidor, codeLanguage });

            Zajisteni result = (Zajisteni)obj;

            return result;
        }

        public static ZajisteniPure GetActual(DBLib db_dravidor, long id, string codeLanguage)
        {
            return GetActual(db_dravidor, null, id, codeLanguage);
        }

        public static ZajisteniPure GetActual(DBLib db_dravidor, DBLib_Wrapper db, long id, string codeLanguage)
        {
            // A null wrapper falls back to the shared KZ wrapper, so the three-argument overload
            // needs only the database handle.
            if (db is null)
                db = DbLibWrapper;
            return new ZajisteniPure(db_dravidor, db, codeLanguage, id, true);
        }

        public static T Get<T>(DBLib db_dravidor, string codeLanguage)
        {
            // Each shorter Get overload forwards here-through to the six-parameter one, passing
            // null for what it lacks.
            return Get<T>(db_dravidor, null, null, null, null, codeLanguage);
        }
        public static T Get<T>(DBLib db_dravidor, DBLib_Wrapper db, string codeLanguage)
        {
            return Get<T>(db_dravidor, db, null, null, null, codeLanguage);
        }
        public static T Get<T>(DBLib db_dravidor, long objectId, string codeLanguage)
        {
            long? nullableId = objectId;
            return Get<T>(db_dravidor, null, nullableId, null, null, codeLanguage);
        }
        public static T Get<T>(DBLib db_dravidor, DBLib_Wrapper db, long objectId, string codeLanguage)
        {
            long? nullableId = objectId;
            return Get<T>(db_dravidor, db, nullableId, null, null, codeLanguage);
        }
        public static T Get<T>(DBLib db_dravidor, long objectId, long userId, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            return Get<T>(db_dravidor, null, objectId, userId, uloha, codeLanguage);
        }

        /// <summary>
        /// The central factory. T is matched by its simple type name only. The constructor
        /// arguments depend on which of objectId and userId are present. uloha is typed object and
        /// is passed through unchanged.
        /// </summary>
        public static T Get<T>(DBLib db_dravidor, DBLib_Wrapper db, long? objectId, long? userId, object uloha, string codeLanguage)
        {
            if (db is null)
                db = DbLibWrapper;

            T result;
            var isObjectId = objectId != null;
            // userId counts only when objectId is also present. Id 5 with user 7 gives six
            // constructor arguments, id 5 alone gives four, and user 7 without an id gives three,
            // dropping the user id.
            var isUserId = objectId != null && userId != null;
            var type = typeof(T);
            switch (type.Name)
            {
                //// Zajisteni a vcechny jeho typy mají jako druhý parametr uživatele....
                case nameof(ZajisteniPure):
                case nameof(FinancniZaruka):
                case nameof(BankovniZaruka):
                case nameof(FinancniZajisteniUcet):
                case nameof(FinancniZajisteniCennePapiry):
                case nameof(Movitost):
                case nameof(Nemovitost):
                case nameof(OstatniZajisteni):
                case nameof(Pohledavka):
                case nameof(Pojisteni):
                case nameof(Ruceni):
                case nameof(Smenka):
                case nameof(Spoludluznik):
                case nameof(StatniZaruka):
                    // Only ZajisteniPure is created with flags that include non-public instance
                    // constructors. The other collateral types get BindingFlags.Default.
                    var bindingFlags = HelperCommon.PorovnejStringy(type.Name, nameof(ZajisteniPure)) == 0
                        ? BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                        : BindingFlags.Default;
                    result = (T)Activator.CreateInstance(typeof(T),
                        bindingFlags, null, isObjectId && isUserId ? new object[] { db_dravidor, db, codeLanguage, objectId.Value, userId.Value, uloha } : (isObjectId ? new object[] { db_dravidor, db, codeLanguage, objectId.Value } : new object[] { db_dravidor, db, codeLanguage }), null);
                    break;
                //// ..ale někteří potomci mají jen jeden parametr.
                case nameof(NemovitostDetail):
                case nameof(SmenkaDetail):
                case nameof(Basel2):
                case nameof(LimitDluznik):
                case nameof(Partner):
                case nameof(Poskytovatel):
                case nameof(Supervize):
                case nameof(Review):
                    // These types take the database handle, wrapper, language and an optional id.
                    // userId and uloha are ignored even when set.
                    if (objectId.HasValue)
                    {
                        result = (T)System.Activator.CreateInstance(typeof(T), db_dravidor, db, codeLanguage, objectId.Value);
                    }
                    else
                    {
                        result = (T)System.Activator.CreateInstance(typeof(T), db_dravidor, db, codeLanguage);
                    }
                    break;

                //// Ale takoví jako ciselniky jen jeden (2014/07/10)
                case nameof(Ciselnik_AnoNe):
                case nameof(Ciselnik_Banky_RBG):
                case nameof(Ciselnik_Ceske_Banky):
                case nameof(Ciselnik_DruhAkcii):
                case nameof(Ciselnik_FormaCennehoPapiru):
                case nameof(Ciselnik_KatastralniUzemi):
                case nameof(Ciselnik_KategorieMovitosti):
                case nameof(Ciselnik_Kraj):
                case nameof(Ciselnik_LimitZavazkuRucitele):
                case nameof(Ciselnik_MapovaniKategorieNaTypy):
                case nameof(Ciselnik_Mena):
                case nameof(Ciselnik_MidasTS):
                case nameof(Ciselnik_Obec):
                case nameof(Ciselnik_Okres):
                case nameof(Ciselnik_Podkategorie):
                case nameof(Ciselnik_PodobaCennehoPapiru):
                case nameof(Ciselnik_Pojistovny):
                case nameof(Ciselnik_Pravo):
                case nameof(Ciselnik_SkupinaZajisteni):
                case nameof(Ciselnik_StavZajisteni):
                case nameof(Ciselnik_StatusZajisteni):
                case nameof(Ciselnik_TypBanky):
                case nameof(Ciselnik_TypRucitele):
                case nameof(Ciselnik_TypZajisteni):
                case nameof(Ciselnik_Uloha):
                case nameof(Ciselnik_VhodnostZastavy):
                    // Code lists are built without the DBLib handle, from the wrapper, language
                    // and optional id only. userId and uloha are ignored.
                    if (objectId.HasValue)
                    {
                        result = (T)Activator.CreateInstance(typeof(T), db, codeLanguage, objectId.Value);
                    }
                    else
                    {
                        result = (T)Activator.CreateInstance(typeof(T), db, codeLanguage);
                    }
                    break;
                default:
                    // Any type not listed above is rejected with NotSupportedException, whose
                    // message carries the type's full name.
                    throw new NotSupportedException(string.Format("Typ {0} není podporován.", type.FullName));
            }
            return result;
        }
        
        public static DataFilter GetDataFilter()
        {
            // Creates a new filter on each call, over the same shared KZ wrapper that DbLibWrapper
            // returns.
            return new DataFilter(KZ_ZakladniEntita.DbLibWrapperKZ);
        }
    }
}
