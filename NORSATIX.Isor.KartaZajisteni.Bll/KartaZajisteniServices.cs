using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Pdf;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Data.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using log4net;
using cz.belletix.db;
using cz.belletix.isor;
using Frame = cz.belletix.isor.Frame;

namespace NORSATIX.Isor.KartaZajisteni.Bll 
{
  /// <summary>
  /// Holds no instance state, and every member is static, so the class is used only through its
  /// type name.
  /// </summary>
  public class KartaZajisteniServices
    {
        /// <summary>
        /// One logger serves every method. It is named after the declaring type, found by
        /// reflection, so its category follows this class even if the class is renamed.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Limits and exposures
        /// <summary>
        /// Passes every argument unchanged to LimitDluznikBll.SetCollLimits and returns its result.
        /// The only things added here are entry and exit logging and the wrapping of exceptions.
        /// </summary>
        public static CollLimitsRetVal SetCollLimits(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, long idProcesu, string kodProcesu, long idUzivatele, Ciselnik_Uloha.Uloha uloha, List<CollLimitsZajisteniLimityDluznici> zajisteniLimityDluznici, string codeLanguage)
        {
            CollLimitsRetVal ret = default(CollLimitsRetVal);

            try
            {
                #region LOG RETURN AND PARAMETERS ...
                // The entry log sits in its own try block, so a failure while building the message
                // does not stop the operation. For example, a null zajisteniLimityDluznici throws
                // on .Count; that exception is logged as LogERROR, and the Bll call still runs
                // with the null list.
                try
                {
                    log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                       "(long idProcesu, long kodProcesu, long idUzivatele, long uloha, List<CollLimitsZajisteniLimityDluznici> zajisteniLimityDluznici)\n" +
                       "      idProcesu{" + idProcesu.ToString() + "} / kodProcesu{" + kodProcesu + "} / idUzivatele{" + idUzivatele.ToString() + "} / uloha{" + uloha.ToString() + "} /" +
                       " zajisteniLimityDluznici{" + zajisteniLimityDluznici.Count + "} ");
                }
                catch (Exception ex)
                {
                    log.Error(" LogERROR: " + ex.ToString(), ex);
                }
                #endregion

                // ret is replaced here by the Bll result, so its default value is never returned.
                ret = LimitDluznikBll.SetCollLimits(aDbKZ, aDbDRAVIDOR, idProcesu, kodProcesu, idUzivatele, uloha, zajisteniLimityDluznici, codeLanguage);

                #region LOG RETURN AND PARAMETERS ...
                try
                {

                    // When the current id list is present, the current and original id lists are
                    // both logged. Otherwise only ReturnValue is logged. A null
                    // seznamPuvodnichIdZajisteni at this point would throw, but the inner catch
                    // absorbs it and ret is still returned.
                    if (ret.seznamAktualnichIdZajisteni != null)
                    {
                        log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                        " return CollLimitsRetVal{seznamAktualnichIdZajisteni{" + LogHelper.ArrayToString(ret.seznamAktualnichIdZajisteni.ToArray()) + "} / seznamPuvodnichIdZajisteni{" + LogHelper.ArrayToString(ret.seznamPuvodnichIdZajisteni.ToArray()) + "}}");
                    }
                    else
                    {
                        log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                        " return CollLimitsRetVal{ReturnValue{" + ret.ReturnValue + "}}");
                    }
                }
                catch (Exception ex)
                {
                    log.Error(" LogERROR: " + ex.ToString(), ex);
                }
                #endregion

                return ret;
            }
            catch (Exception ex)
            {
                // Logs the full exception together with the exception object before rethrowing.
                log.Error("   ERROR: " + ex.ToString(), ex);
                // Callers always receive the base Exception type whatever was thrown below. The
                // original type and stack trace are kept only in InnerException.
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Mirrors SetCollLimits for removal. It takes the simple item type and has no process id
        /// or process code, and it forwards to LimitDluznikBll.DelCollLimits.
        /// </summary>
        public static CollLimitsRetVal DelCollLimits(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, long idUzivatel, Ciselnik_Uloha.Uloha uloha, List<CollLimitsZajisteniLimityDluzniciSimple> zajisteniLimityDluznici, string codeLanguage)
        {
            CollLimitsRetVal ret = default(CollLimitsRetVal);

            try
            {
                #region LOG RETURN AND PARAMETERS ...

                // Unlike SetCollLimits, this entry log is not guarded by its own try. A null
                // zajisteniLimityDluznici therefore throws here, the outer catch wraps it, and
                // LimitDluznikBll.DelCollLimits is never called.
                log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                    "(long idUzivatel, long idUloha, List<CollLimitsZajisteniLimityDluzniciSimple> zajisteniLimityDluznici)\n" +
                    "      idUzivatele{" + idUzivatel.ToString() + "} / zajisteniLimityDluznici{" + zajisteniLimityDluznici.Count.ToString() + "} ");

                #endregion

                ret = LimitDluznikBll.DelCollLimits(aDbKZ, aDbDRAVIDOR, idUzivatel, uloha, zajisteniLimityDluznici, codeLanguage);

                #region LOG RETURN AND PARAMETERS ...
                try
                {

                    // The same two-way exit log as in SetCollLimits. A failure while logging is
                    // absorbed and does not affect the return value.
                    if (ret.seznamAktualnichIdZajisteni != null)
                    {
                        log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                        " return CollLimitsRetVal{seznamAktualnichIdZajisteni{" + LogHelper.ArrayToString(ret.seznamAktualnichIdZajisteni.ToArray()) + "} / seznamPuvodnichIdZajisteni{" + LogHelper.ArrayToString(ret.seznamPuvodnichIdZajisteni.ToArray()) + "}}");
                    }
                    else
                    {
                        log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                        " return CollLimitsRetVal{ReturnValue{" + ret.ReturnValue + "}}");
                    }
                }
                catch (Exception ex)
                {
                    log.Error(" LogERROR: " + ex.ToString(), ex);
                }
                #endregion

                return ret;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString(), ex);
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
        #region Supervizes

        /// <summary>
        /// Passes all supervision values straight to SupervizeBll.SetSupervize. The entry log lists
        /// every parameter except uloha and codeLanguage. A null kodDokladu or
        /// podminkyPlatnostiCeny is logged as an empty string, because string concatenation treats
        /// null as empty.
        /// </summary>
        public static SetSupervizeRetVal SetSupervise(DBLib aDbDRAVIDOR, long idZajisteni, long idDokladu, string kodDokladu, System.DateTime datumOvereni, long idUzivatele, Ciselnik_Uloha.Uloha uloha, long obvyklaCena, long obvyklaCenaBudouci, long obvyklaCenaBudouciMin, string podminkyPlatnostiCeny, int vhodnostZastavy, long verzeKarty, int diskont, bool workout, string codeLanguage)
        {
            try
            {
                log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                    "(long idZajisteni, long idDokladu, string kodDokladu, DateTime datumOvereni, long idUzivatele, long obvyklaCena, long obvyklaCenaBudouci, long obvyklaCenaBudouciMin, string podminkyPlatnostiCeny, int vhodnostZastavy, long verzeKarty, int diskont )\n" +
                    "      idZajisteni{" + idZajisteni.ToString() + "} / idDokladu{" + idDokladu.ToString() + "} / kodDokladu{" + kodDokladu + "} / datumOvereni{" + datumOvereni.ToString() + "} / idUzivatele{" + idUzivatele.ToString() + "} / obvyklaCena{" + obvyklaCena.ToString() + "} / obvyklaCenaBudouci{" + obvyklaCenaBudouci.ToString() + "} / obvyklaCenaBudouciMin{" + obvyklaCenaBudouciMin.ToString() + "} / podminkyPlatnostiCeny{" + podminkyPlatnostiCeny + "} / vhodnostZastavy{" + vhodnostZastavy.ToString() + "} / verzeKarty{" + verzeKarty.ToString() + "} / diskont{" + diskont.ToString() + "} / workout{" + workout.ToString() + "} ");

                SetSupervizeRetVal ret = SupervizeBll.SetSupervize(aDbDRAVIDOR, idZajisteni, idDokladu, kodDokladu, datumOvereni, idUzivatele, uloha, obvyklaCena, obvyklaCenaBudouci, obvyklaCenaBudouciMin, podminkyPlatnostiCeny, vhodnostZastavy, verzeKarty, diskont, workout, codeLanguage);

                // Logs ReturnValue and ErrorDescription together, so a result that reports failure
                // is visible in the log even though no exception is thrown.
                log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                    " return SetSupervizeRetVal{ReturnValue{" + ret.ReturnValue + "} / ErrorDescription{" + ret.ErrorDescription + "}}");

                return ret;
            }
            catch (Exception ex)
            {
                // This Error call passes no exception object, unlike the limit methods. The stack
                // trace still reaches the log through ex.ToString().
                log.Error("   ERROR: " + ex.ToString());
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
        #region Locks, unlocks and validate kzajisteni

        /// <summary>
        /// A convenience overload that supplies ObjectFactory.DbLibWrapper as the aDbKZ connection
        /// and forwards everything else.
        /// </summary>
        public static ReturnValueBase Locks(DBLib aDbDRAVIDOR, List<long> seznamIdZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha) => Locks(ObjectFactory.DbLibWrapper, aDbDRAVIDOR, seznamIdZajisteni, idUzivatel, uloha);

        /// <summary>
        /// Locks the whole list in a single ZajisteniBll.LockAll call. A failure reported inside
        /// the returned ReturnValueBase is passed back as a value and is not turned into an
        /// exception.
        /// </summary>
        public static ReturnValueBase Locks(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, List<long> seznamIdZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha)
        {
            try
            {
                // A null seznamIdZajisteni throws at ToArray here, before LockAll runs, and the
                // outer catch wraps it.
                log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                    "(List<long> seznamIdZajisteni, long idUzivatel, long uloha)\n" +
                    "      seznamIdZajisteni{" + LogHelper.ArrayToString(seznamIdZajisteni.ToArray()) + "} / idUzivatel{" + idUzivatel.ToString() + "} / uloha{" + uloha.ToString() + "} ");

                ReturnValueBase result = ZajisteniBll.LockAll(aDbKZ, aDbDRAVIDOR, seznamIdZajisteni, idUzivatel, uloha);

                // When HelperCommon.PorovnejStringy returns 0 for ReturnValue against "ERROR",
                // ErrorDescription is logged as well. Either way the same result object is
                // returned.
                if (HelperCommon.PorovnejStringy(result.ReturnValue, "ERROR") == 0)
                {
                    log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                    " return ReturnValueBase{ReturnValue{" + result.ReturnValue + "}, ErrorDescription{" + result.ErrorDescription + "}}");
                }
                else
                {
                    log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                    " return ReturnValueBase{ReturnValue{" + result.ReturnValue + "}}");
                }
                return result;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString(), ex);
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// A convenience overload that fills aDbKZ with ObjectFactory.DbLibWrapper.
        /// </summary>
        public static ReturnValueBase Unlocks(DBLib aDbDRAVIDOR, List<long> seznamIdZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha) => Unlocks(ObjectFactory.DbLibWrapper, aDbDRAVIDOR, seznamIdZajisteni, idUzivatel, uloha);

        /// <summary>
        /// Mirrors Locks, but calls ZajisteniBll.UnlockAll. The logging, the check for the "ERROR"
        /// return value and the exception wrapping are all the same.
        /// </summary>
        public static ReturnValueBase Unlocks(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, List<long> seznamIdZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha)
        {
            try
            {
                log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                    "(List<long> seznamIdZajisteni, long idUzivatel, long uloha)\n" +
                    "      seznamIdZajisteni{" + LogHelper.ArrayToString(seznamIdZajisteni.ToArray()) + "} / idUzivatel{" + idUzivatel.ToString() + "} / uloha{" + uloha.ToString() + "} ");

                ReturnValueBase result = ZajisteniBll.UnlockAll(aDbKZ, aDbDRAVIDOR, seznamIdZajisteni, idUzivatel, uloha);

                // The check matches the one in Locks. Only the detail of the log changes with the
                // outcome; the returned object does not.
                if (HelperCommon.PorovnejStringy(result.ReturnValue, "ERROR") == 0)
                {
                    log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                    " return ReturnValueBase{ReturnValue{" + result.ReturnValue + "}, ErrorDescription{" + result.ErrorDescription + "}}");
                }
                else
                {
                    log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                    " return ReturnValueBase{ReturnValue{" + result.ReturnValue + "}}");
                }
                return result;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString(), ex);
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion
        #region Update

        /// <summary>
        /// A convenience overload that fills aDbKZ with ObjectFactory.DbLibWrapper.
        /// </summary>
        public static UpdateWebServiceReturnValue Update(DBLib aDbDRAVIDOR, long idZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha, ZajisteniSerializable zajisteni, string codeLanguage) => Update(ObjectFactory.DbLibWrapper, aDbDRAVIDOR, idZajisteni, idUzivatel, uloha, zajisteni, codeLanguage);

        /// <summary>
        /// Delegates to ZajisteniBll.UpdateBezVerze and returns its result unchanged. Both
        /// idZajisteni and the zajisteni object are passed on.
        /// </summary>
        public static UpdateWebServiceReturnValue Update(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, long idZajisteni, long idUzivatel, Ciselnik_Uloha.Uloha uloha, ZajisteniSerializable zajisteni, string codeLanguage)
        {
            try
            {

                // The entry log dereferences zajisteni and calls ToString on Id, KodZajisteni and
                // Diskont. A null zajisteni, or a null value among those, therefore throws before
                // the update runs, and the caller receives a wrapped exception.
                log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                   "(long idZajisteni, long idUzivatel, Zajisteni zajisteni)\n" +
                   "      idZajisteni{" + idZajisteni.ToString() + "} / idUzivatel{" + idUzivatel.ToString() + "} / uloha{" + uloha.ToString() + "} " +
                   "/ zajisteni{Id{" + zajisteni.Id.ToString() + "} / KodZajisteni{" + zajisteni.KodZajisteni.ToString() + "} / Diskont{" + zajisteni.Diskont.ToString() + "}} " + zajisteni.HistorieUlohaId);

                // Only ReturnValue of the result is logged on exit. The result's other members go
                // back to the caller unlogged.
                UpdateWebServiceReturnValue ret = ZajisteniBll.UpdateBezVerze(aDbKZ, aDbDRAVIDOR, idZajisteni, idUzivatel, uloha, zajisteni, codeLanguage);

                log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                    " return UpdateWebServiceReturnValue{ReturnValue{" + ret.ReturnValue + "}}");

                return ret;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString());
                throw new Exception(ex.Message, ex);
            }
        }

        #endregion


        /// <summary>
        /// Opens its own connection through Frame.Db.GetConnectionDB() instead of taking one as a
        /// parameter. It reduces the record to a triple of Id, KodZajisteni and Nazev.
        /// </summary>
        public static Triple<long, string, string> GetZkracenyDetailZajisteniById(long id)
        {
            try
            {
                log.Debug(">> " + MethodInfo.GetCurrentMethod().Name +
                    "(long id)\n" +
                    "      id{" + id.ToString() + "} ");

                string error = null;
                Triple<long, string, string> result = null;
                // Loads the entity by id on the connection opened here.
                ZajisteniPure z = ZajisteniBll.GetZajisteniById(Frame.Db.GetConnectionDB(), id);

                // When HelperCommon.TestObjectOK rejects the loaded entity, the method returns
                // null without an exit log. The text put into error is not passed back to the
                // caller.
                if (!HelperCommon.TestObjectOK<ZajisteniPure>(z, "Zajištění podle id core", ref error))
                {
                    return result;
                }
                // The triple order (Id, KodZajisteni, Nazev) is the same one used by
                // GetZajisteniByLimitId and GetListZajisteniByIds.
                result = new Triple<long, string, string>(z.Id, z.KodZajisteni, z.Nazev);

                log.Debug(" < " + MethodInfo.GetCurrentMethod().Name +
                          " return Triple<long, string, string>{" + result.First + "," + result.Second + "," + result.Third + " }");
                return result;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString());
                throw new Exception(ex.Message, ex);
            }
        }
        #region GetDetailExternalByKodZajisteni, GetDetailExternalByIdZajisteni
        /// <summary>
        /// Vrátí zajištění podle kódu zajištění včetně data následující revize
        /// </summary>
        /// <param name="kodZajisteni">kod_zajisteni</param>
        /// <returns></returns>
        public static ZajisteniSerializable GetDetailExternalByKodZajisteni(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, string kodZajisteni, string codeLanguage)
        {
            // There are three outcomes: null when no entity is found, an exception when the entity
            // was found but did not load, and otherwise a serializable copy with the next revision
            // date added.
            try
            {
                ZajisteniSerializable zajisteni = null;
                log.Debug(String.Format(">> {0}(string kodZajisteni(={1}))", MethodInfo.GetCurrentMethod().Name, kodZajisteni));

                // ObjectFactory.GetZajisteni looks the record up by its code string. Both
                // connections and the language code are passed to it.
                Zajisteni kz = ObjectFactory.GetZajisteni(aDbDRAVIDOR, aDbKZ, kodZajisteni, codeLanguage);
                
                // Not found is not treated as an error. The caller receives null.
                if (object.ReferenceEquals(kz, null))
                {
                    log.Debug(String.Format(" < {0}(string kodZajisteni(={1})) not found",
                        MethodInfo.GetCurrentMethod().Name, kodZajisteni));
                    return zajisteni;
                }

                // An entity whose IsLoaded is false is treated as a load failure. Its stored
                // LastError is thrown if one is present; otherwise a new Exception is built from
                // ErrorInfo.
                if (!kz.IsLoaded)
                {
                    log.Debug(String.Format(" < {0}(string kodZajisteni(={1})) chyba při načítání entity.",
                       MethodInfo.GetCurrentMethod().Name,
                       kodZajisteni));

                    if (!object.ReferenceEquals(kz.LastError, null))
                    {
                        // Throws the stored exception object. The outer catch then wraps it, so
                        // the caller sees it only as InnerException.
                        throw kz.LastError;
                    }
                    else
                    {
                        throw new Exception(kz.ErrorInfo);
                    }
                }

                // The serializable copy is built before the review lookup, so a missing review
                // still yields a result.
                zajisteni = new ZajisteniSerializable(kz);
                // The nearest review is looked up by the loaded entity's KodZajisteni, not by the
                // caller's input string.
                Review nejblizsiReview = ReviewBll.GetNearestReview(aDbDRAVIDOR, aDbKZ, kz.KodZajisteni, codeLanguage);

                if (object.ReferenceEquals(nejblizsiReview, null))
                {
                    log.Debug(String.Format(" - ReviewBll.GetNearestReview(string kodZajisteni(={0})) returns null - ", kz.KodZajisteni));
                }
                else
                {
                    // Copies DatumNasledujiciSupervize from the review into
                    // DatumNasledujiciRevize. When no review exists, that field keeps whatever the
                    // ZajisteniSerializable constructor set.
                    zajisteni.DatumNasledujiciRevize = nejblizsiReview.DatumNasledujiciSupervize;
                }

                log.Debug(String.Format(" < {0}(string kodZajisteni(={1})) returns Id={2}",
                    MethodInfo.GetCurrentMethod().Name, kodZajisteni, zajisteni.Id));

                return zajisteni;
            }
            catch (Exception exc)
            {
                // This error log uses HelperCommon.GetExceptionMessageTreeValues instead of
                // ToString, so its text comes from that helper. The exception object is still
                // attached.
                log.Error(String.Format("   ERROR: {0} - {1}(string kodZajisteni(={2}))",
                    HelperCommon.GetExceptionMessageTreeValues(exc),
                    MethodInfo.GetCurrentMethod().Name,
                    kodZajisteni), exc);

                throw new Exception(exc.Message, exc);
            }
        }


        /// <summary>
        /// Works the same way as GetDetailExternalByKodZajisteni, but looks the record up by id.
        /// The actual flag is passed unchanged to ObjectFactory.GetZajisteni.
        /// </summary>
        public static ZajisteniSerializable GetDetailExternalByIdZajisteni(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, long idZajisteni, bool actual, string codeLanguage)
        {
            try
            {
                ZajisteniSerializable zajisteni = null;
                log.Debug(String.Format(">> {0}(long idZajisteni(={1}), bool actual(={2}))", MethodInfo.GetCurrentMethod().Name, idZajisteni, actual));

                // The id and actual pair selects the entity. Afterwards the entity's own
                // KodZajisteni drives the review lookup.
                Zajisteni zaj = ObjectFactory.GetZajisteni(aDbDRAVIDOR, aDbKZ, idZajisteni, actual, codeLanguage);

                if (object.ReferenceEquals(zaj, null))
                {
                    log.Debug(String.Format(" < {0}(long idZajisteni(={1}), bool actual(={2})) not found.", MethodInfo.GetCurrentMethod().Name, idZajisteni, actual));
                    return zajisteni;
                }

                // Handles a load failure the same way as the by-code variant: LastError is thrown
                // when set, otherwise an Exception built from ErrorInfo.
                if (!zaj.IsLoaded)
                {
                    log.Debug(String.Format(" < {0}(long idZajisteni(={1}), bool actual(={2})) chyba při načítání entity.",
                       MethodInfo.GetCurrentMethod().Name,
                       idZajisteni, actual));

                    if (!object.ReferenceEquals(zaj.LastError, null))
                    {
                        throw zaj.LastError;
                    }
                    else
                    {
                        throw new Exception(zaj.ErrorInfo);
                    }
                }

                zajisteni = new ZajisteniSerializable(zaj);
                // The review is looked up by KodZajisteni and not by idZajisteni, so the review
                // found depends on the loaded record's code.
                Review nejblizsiReview = ReviewBll.GetNearestReview(aDbDRAVIDOR, aDbKZ, zaj.KodZajisteni, codeLanguage);

                if (object.ReferenceEquals(nejblizsiReview, null))
                {
                    log.Debug(String.Format(" - ReviewBll.GetNearestReview(string kodZajisteni(={0})) returns null - ", zaj.KodZajisteni));
                }
                else
                {
                    zajisteni.DatumNasledujiciRevize = nejblizsiReview.DatumNasledujiciSupervize;
                }

                log.Debug(String.Format(" < {0}(long idZajisteni(={1}), bool actual(={2})) returns Id={3}, KodZajisteni={4}",
                    MethodInfo.GetCurrentMethod().Name, idZajisteni, actual, zajisteni.Id, zajisteni.KodZajisteni));

                return zajisteni;
            }
            catch (Exception exc)
            {
                // Unlike the by-code variant, this message uses exc.ToString() and puts the method
                // name first.
                log.Error(String.Format("   ERROR: {0}(long idZajisteni(={1}), bool actual(={2})) - {3}",
                    MethodInfo.GetCurrentMethod().Name, idZajisteni, actual, exc.ToString()), exc);
                throw new Exception(exc.Message, exc);
            }
        }


        #endregion
        #region UpdateIDCore
        /// <summary>
        /// Takes no connection and uses Frame.Db.GetConnectionDB(). It returns nothing, so success
        /// means only that no exception was thrown.
        /// </summary>
        public static void UpdateIDCore(long idZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, long idCore, string codeLanguage)
        {
            // The entry log is written before the try block, so it appears even when the update
            // later fails.
            log.Debug(String.Format(">> {0}(long idZajisteni(={1}), long idUser(={2}), long idUloha(={3}), long idCore(={4}))",
                    MethodInfo.GetCurrentMethod().Name, idZajisteni, idUser, uloha, idCore));

            try
            {
                string error;

                // ZajisteniBll.UpdateIdCore reports failure through its bool result and the out
                // error text, and that failure is turned into an exception here.
                if (!ZajisteniBll.UpdateIdCore(Frame.Db.GetConnectionDB(), idZajisteni, idUser, uloha, idCore, codeLanguage, out error))
                {
                    // The local catch below catches this exception and wraps it again. The caller
                    // sees the Bll's error text both as Message and in InnerException.
                    throw new Exception(error);
                }

                log.Debug(String.Format(" < SUCCESS - {0}(long idZajisteni(={1}), long idUser(={2}), long idUloha(={3}), long idCore(={4}))",
                    MethodInfo.GetCurrentMethod().Name, idZajisteni, idUser, uloha, idCore));

            }
            catch (Exception exc)
            {
                log.Error(String.Format("   ERROR: {0}(long idZajisteni(={1}), long idUser(={2}), long idUloha(={3}), long idCore(={4})) - {5}",
                    MethodInfo.GetCurrentMethod().Name, idZajisteni, idUser, uloha, idCore, exc.ToString()));
                throw new Exception(exc.Message, exc);
            }
        }
        #endregion
        #region Validate
        public static void Validate(DBLib aDbDRAVIDOR, List<long> idsZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, string codeLanguage) => Validate(ObjectFactory.DbLibWrapper, aDbDRAVIDOR, idsZajisteni, idUser, uloha, codeLanguage);

        public static void Validate(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, List<long> idsZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            // The string is initialised before the try block so that the error log in the catch
            // can use it even when building it throws, for example when idsZajisteni is null.
            string idsZajisteniString = "";

            try
            {
                // Turns the ids into one readable string. For example, a list of 5 and 12 becomes
                // "5, 12", and an empty list becomes an empty string.
                idsZajisteniString = string.Join(", ", idsZajisteni.ConvertAll(y => y.ToString()).ToArray());

                log.Debug(String.Format(">> {0}(long List<long> idsZajisteni(={1}), long idUser(={2}), long idUloha(={3}))",
                    MethodInfo.GetCurrentMethod().Name, idsZajisteniString, idUser, uloha));

                string sError;

                // All ids are validated in one ZajisteniBll.Validate call. A false result becomes
                // an exception carrying sError; there is no return value.
                if (!ZajisteniBll.Validate(aDbKZ, aDbDRAVIDOR, idsZajisteni, idUser, uloha, codeLanguage, out sError))
                {
                    throw new Exception(sError);
                }
                log.Debug(String.Format(" < SUCCESS - {0}(long List<long> idsZajisteni(={1}), long idUser(={2}), long idUloha(={3}))",
                    MethodInfo.GetCurrentMethod().Name, idsZajisteniString, idUser, uloha));
            }
            catch (Exception exc)
            {
                log.Error(String.Format("   ERROR: {0}(long List<long> idsZajisteni(={1}), long idUser(={2}), long idUloha(={3})) - {4}",
                    MethodInfo.GetCurrentMethod().Name, idsZajisteniString, idUser, uloha, exc.ToString()), exc);

                throw new Exception(exc.Message, exc);
            }
        }

        #endregion
        #region NewVersion
        /// <summary>
        /// A convenience overload that fills aDbKZ with ObjectFactory.DbLibWrapper.
        /// </summary>
        public static List<Pair<long, long>> NewVersion(DBLib aDbDRAVIDOR, List<long> idsZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            return NewVersion(ObjectFactory.DbLibWrapper,
            aDbDRAVIDOR, idsZajisteni, idUser, uloha, codeLanguage);
        }

        /// <summary>
        /// Creates new versions for the listed ids in one ZajisteniBll.NewVersion call and returns
        /// the id pairs that call produces.
        /// </summary>
        public static List<Pair<long, long>> NewVersion(DBLib_Wrapper aDbKZ, DBLib aDbDRAVIDOR, List<long> idsZajisteni, long idUser, Ciselnik_Uloha.Uloha uloha, string codeLanguage)
        {
            string idsZajisteniString = "";

            try
            {
                idsZajisteniString = string.Join(", ", idsZajisteni.ConvertAll(y => y.ToString()).ToArray());

                log.Debug(String.Format(">> {0}(long List<long> idsZajisteni(={1}), long idUser(={2}), long idUloha(={3}))",
                    MethodInfo.GetCurrentMethod().Name, idsZajisteniString, idUser, uloha));

                List<Pair<long, long>> zmenenaId;

                string sError;

                // A false result becomes an exception carrying sError. When the call returns true,
                // zmenenaId holds the pairs that are returned.
                if (!ZajisteniBll.NewVersion(aDbKZ, aDbDRAVIDOR, idsZajisteni, idUser, uloha, out zmenenaId, codeLanguage, out sError))
                {
                    throw new Exception(sError);
                }

                // Formats each pair as "First => Second" for the log. For example, a pair of 10
                // and 42 becomes "10 => 42", and several pairs are joined with ", ".
                string idsZajisteniStrnigNewVersion = string.Join(", ", zmenenaId.Select(x => string.Format("{0} => {1}", x.First, x.Second)).ToArray());

                // The format puts placeholder {4}, the pair list, before the method name, so the
                // order of the arguments differs from the order in the text.
                log.Debug(String.Format(" < SUCCESS {4} - {0}(long List<long> idsZajisteni(={1}), long idUser(={2}), long idUloha(={3}))",
                    MethodInfo.GetCurrentMethod().Name, idsZajisteniString, idUser, uloha, idsZajisteniStrnigNewVersion));

                return zmenenaId;
            }
            catch (Exception exc)
            {
                log.Error(String.Format("   ERROR: {4} - {0} (long List<long> idsZajisteni(={1}), long idUser(={2}), long idUloha(={3}))",
                    MethodInfo.GetCurrentMethod().Name, idsZajisteniString, idUser, uloha, exc.ToString()), exc);

                throw new Exception(exc.Message, exc);
            }
        }

        #endregion
        #region by exposure
        /// <summary>
        /// Logs only on error. The list comes from ZajisteniBll.GetSeznamZajisteniByLimitId for
        /// limitId at actualTime, on a connection taken from Frame.Db.
        /// </summary>
        public static List<Triple<long, string, string>> GetZajisteniByLimitId(long limitId, DateTime actualTime)
        {
            try
            {
                string error = null;
                List<Triple<long, string, string>> result = null;
                List<ZajisteniPure> zajisteni = ZajisteniBll.GetSeznamZajisteniByLimitId(Frame.Db.GetConnectionDB(), limitId, actualTime);

                // When HelperCommon.TestCollectionOK rejects the list, its error text becomes the
                // thrown exception's message, and the local catch wraps it again.
                if (!HelperCommon.TestCollectionOK<ZajisteniPure>(zajisteni, "Seznam zajištění", true, ref error))
                {
                    throw new Exception(error);
                }

                // Projects each record to (Id, KodZajisteni, Nazev) and keeps the order of the Bll
                // list.
                result = zajisteni.Select(z => new Triple<long, string, string>(z.Id, z.KodZajisteni, z.Nazev)).ToList();

                return result;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString());
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion

        #region List<Triple<long, string, string>> GetListZajisteniByIds(long[] limitIds, string codeLanguage)
        /// <param name="limitIds">id limitu v kmenovce</param>
        /// <returns>(Id kmenoveho zajisteni, kod zajisteni, nazev)</returns>
        public static List<Triple<long, string, string>> GetListZajisteniByIds(long[] limitIds, string codeLanguage)
        {
            // Same shape as GetZajisteniByLimitId, but the records come from
            // ZajisteniBll.GetSeznamZajisteniByIds with the given ids and language code.
            try
            {
                string error = null;
                List<Triple<long, string, string>> result = null;
                // Uses a connection from Frame.Db.GetConnectionDB(), not one supplied by the
                // caller.
                List<Zajisteni> zajisteni = ZajisteniBll.GetSeznamZajisteniByIds(Frame.Db.GetConnectionDB(), limitIds, codeLanguage);

                if (!HelperCommon.TestCollectionOK<Zajisteni>(zajisteni, "Seznam zajištění", true, ref error))
                {
                    throw new Exception(error);
                }

                // Produces the same triple order as the other list methods, so callers can handle
                // all of their results alike.
                result = zajisteni.Select(z => new Triple<long, string, string>(z.Id, z.KodZajisteni, z.Nazev)).ToList();

                return result;
            }
            catch (Exception ex)
            {
                log.Error("   ERROR: " + ex.ToString(), ex);
                throw new Exception(ex.Message, ex);
            }
        }
        #endregion
        #region GetPosledniPlatnouSuperviziByZajisteniId

        /// <summary>
        /// Metoda pro vrácení posledni platné supervize pro dané zajištění seřazeni dle data supervize sestupně
        /// </summary>
        /// <param name="zajisteniId">Id v kmenovce pro zajištění</param>
        /// <returns></returns>
        public static SupervizeSerializable GetPosledniPlatnouSuperviziByZajisteniId(DBLib aDbDRAVIDOR, long zajisteniId, string codeLanguage)
        {
            // Starts as null and stays null on every failure path, because the catch below neither
            // rethrows nor assigns.
            SupervizeSerializable supervize = null;

            try
            {
                string error = null;
                log.Debug(String.Format(">> {0}(long zajisteniId(={1}))", MethodInfo.GetCurrentMethod().Name, zajisteniId));
                // The newest supervision for zajisteniId is fetched through
                // SupervizeBll.GetNewestSupervizeByIdZajisteni.
                Supervize kz_supervize = SupervizeBll.GetNewestSupervizeByIdZajisteni(aDbDRAVIDOR, zajisteniId, codeLanguage);

                // When no supervision passes HelperCommon.TestObjectOK, the exception thrown here
                // is caught by the method's own catch. A missing supervision and a database
                // failure both end as a null return.
                if (!HelperCommon.TestObjectOK<Supervize>(kz_supervize, "Supervize", ref error))
                {
                    log.Debug(String.Format(" < {0}(long zajisteniId(={1})) not found.", MethodInfo.GetCurrentMethod().Name, zajisteniId));
                    throw new Exception(error);
                }

                // The serializable copy is assigned only after the check passes, so a non-null
                // result always comes from a supervision that passed TestObjectOK.
                supervize = new SupervizeSerializable(kz_supervize);
                log.Debug(String.Format(" < {0}(long zajisteniId(={1})) OK", MethodInfo.GetCurrentMethod().Name, zajisteniId));
            }
            catch (Exception ex)
            {
                // The exception is logged without rethrowing and without the exception object.
                // Callers learn of a failure only from the null return.
                log.Error(String.Format("   ERROR: {0} - {1}(long zajisteniId(={2}))",
                    HelperCommon.GetExceptionMessageTreeValues(ex),
                    MethodInfo.GetCurrentMethod().Name,
                    zajisteniId));
            }

            return supervize;
        }

        #endregion

        #region Actual collateral id



        /// <summary>
        /// There is no logging or wrapping here, so exceptions from ZajisteniBll.GetActualId reach
        /// the caller as thrown. The DBLib comes from KZ_ZakladniEntita.DbLibWrapperKZ, not from a
        /// parameter.
        /// </summary>
        public static long GetActualCollateralId(long zajisteniId)
        {
            // Takes the DBLib from KZ_ZakladniEntita.DbLibWrapperKZ at each call instead of
            // caching it.
            DBLib dbKMEN = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            // The id is passed on with no check, so any value, including 0, reaches GetActualId,
            // and its result is returned unchanged.
            long actualCollId = Bll.ZajisteniBll.GetActualId(dbKMEN, zajisteniId);
            return actualCollId;
        }

        #endregion

    }
}
