/*
 * Loads, evaluates and stores answers to type 'M' questions for one limit of a Zajisteni record,
 * and copies them when a new version is made. GetForLimit returns the questions of the record's
 * current question set, answered or not. GetResult and CopyToNewVersion build on GetForLimit.
 * SaveAnswers updates or inserts ODPOVED rows inside one transaction. CopyToNewVersion and
 * CopyAnswers duplicate existing rows under new limit and Zajisteni ids. All queries use the
 * shared DBLib from DbLibWrapperKZ except CopyAnswers, which uses the connection the caller
 * passes.
 */
using cz.belletix.db;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public class OtazkaLimit : OtazkaBase
    {
        protected long? limitIdKz;
        protected long? limitIdEss;

        public long? LimitIdKz { get { return this.limitIdKz; } }
        public long? LimitIdEss { get { return this.limitIdEss; } }

        public static List<OtazkaLimit> GetForLimit(long limitId, long idZajisteni)
        {
            List<OtazkaLimit> result = new List<OtazkaLimit>();

            // The first branch takes answered questions for this limit from the view. The second
            // adds the other questions of the same set with NULL answer columns, so unanswered
            // questions still appear. fn_get_potvrzeni_uznatelnosti picks the question set for the
            // Zajisteni, and rows are ordered by PORADI.
            string sql = @"SELECT AX.* FROM
                            (SELECT ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, ID_ODPOVED, ODPOVED, LASTMODIFIED, MODIFIEDBY, ZAJISTENI_ID, PORADI  
						     FROM OTAZKA_ODPOVED_VW 
						     WHERE LIMIT_ID = @LIMIT_ID AND TYP = 'M' AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID)
						     UNION 
						     SELECT ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, NULL, NULL, NULL, NULL, @ZAJISTENI_ID, PORADI 
						     FROM OTAZKA 
						     WHERE POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) AND TYP = 'M' AND 
                                     ID_OTAZKA NOT IN (SELECT ID_OTAZKA FROM OTAZKA_ODPOVED_VW WHERE LIMIT_ID = @LIMIT_ID AND TYP = 'M' AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID))
                            ) AX ORDER BY AX.PORADI";
            DBLib db = NORSATIX.Isor.KartaZajisteni.Data.KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            ParameterCollection parameters = new ParameterCollection(db);
            parameters.AddLong("LIMIT_ID", limitId);
            parameters.AddLong("ZAJISTENI_ID", idZajisteni);
            System.Data.DataTable dt = new System.Data.DataTable();
            db.FillDataTable(dt, sql, parameters);

            OtazkaLimit ol;

            foreach (System.Data.DataRow dr in dt.Rows)
            {
                ol = new OtazkaLimit();
                ol.idOtazka = Convert.ToInt64(dr["ID_OTAZKA"]);
                ol.otazka = dr.GetString("OTAZKA");
                ol.zdroj = dr.GetString("ZDROJ");
                ol.odpovednost = dr.GetString("ODPOVEDNOST");
                ol.skupina = dr.GetLong("SKUPINA");
                ol.odpoved = dr.GetBoolean("ODPOVED");
                ol.lastModified = dr.GetDateTime("LASTMODIFIED");
                ol.modifiedBy = dr.GetString("MODIFIEDBY");
                // Unanswered rows already carry the parameter as ZAJISTENI_ID. The fallback to
                // idZajisteni covers a null coming from the view.
                ol.zajisteniId = dr.GetLong("ZAJISTENI_ID") ?? idZajisteni;
                // Null for questions that have no answer row.
                ol.idOdpoved = dr.GetLong("ID_ODPOVED");

                result.Add(ol);
            }

            return result;
        }

        /// <summary>
        /// Counts the type 'M' questions in the Zajisteni's current set, whether answered or not.
        /// </summary>
        public static long GetPossibleCountForZajisteni(long idZajisteni)
        {
            string sql = @"SELECT COUNT(*) FROM OTAZKA WHERE POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) AND TYP = 'M'";
            DBLib db = NORSATIX.Isor.KartaZajisteni.Data.KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ZAJISTENI_ID", idZajisteni);
            return db.GetLongResult(sql, pc);
        }

        public static bool GetResult(long idLimit, long idZajisteni)
        {
            List<OtazkaLimit> otazky = GetForLimit(idLimit, idZajisteni);

            // A limit passes only if it has at least one question and every answer is true. A
            // missing answer counts as false. Example: answers Yes, Yes, Missing give false, and
            // an empty question set also gives false.
            if (otazky.Count == 0) return false;

            foreach (OtazkaLimit item in otazky)
            {
                if (!item.Odpoved.GetValueOrDefault())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Works through each limit of the old version in turn. It saves a copy under the new
        /// Zajisteni and copies the limit's debtors when it is not a KZ limit. It then duplicates
        /// the limit's answer rows onto the new limit id. Any failure is rethrown wrapped, with the
        /// original kept as the inner exception.
        /// </summary>
        public static void CopyToNewVersion(long idZajisteniOld, long idZajisteniNew, List<LimitDluznik> limityDluznici, NORSATIX.Isor.Common.Data.DBLib_Wrapper dbW, long userId)
        {
            try
            {
                DBLib db = NORSATIX.Isor.KartaZajisteni.Data.KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
                string sql;
                ParameterCollection pc;

                List<Limit> limits = Limit.GetForZajisteni(idZajisteniOld);
                foreach (var limit in limits)
                {
                    // HistoryLimitId records the old IdLimit, which LimitH.GetList uses to match
                    // old and new limits. Save returns the new limit's id, which is used below.
                    long newLimitId = new Limit(idZajisteniNew, limit.LimitIdEss, limit.LimitUidEss, limit.SublimitIdEss, limit.SublimitUidEss)
                    {
                        Castka = limit.Castka,
                        Maturita = limit.Maturita,
                        MenaId = limit.MenaId,
                        Nazev = limit.Nazev,
                        Partneri = limit.Partneri,
                        HistoryLimitId = limit.IdLimit
                    }.Save("");

                    // Only debtors whose LimitId equals the old limit id are cloned. Each clone is
                    // pointed at the new Zajisteni and the new limit before saving.
                    if (!limit.IsKZLimit && limityDluznici != null)
                    {
                        foreach (var ld in limityDluznici.Where(x => x.LimitId == limit.IdLimit))
                        {
                            LimitDluznik item = ld.Clone(dbW, false);
                            item.ZajisteniId = idZajisteniNew;
                            item.LimitId = newLimitId;
                            item.Save(userId);
                        }
                    }

                    // Questions are read for the old limit under its own Zajisteni id, so
                    // IdOdpoved refers to the old answer rows.
                    List<OtazkaLimit> otazky = OtazkaLimit.GetForLimit(limit.IdLimit, limit.ZajisteniId);
                    foreach (var odpoved in otazky)
                    {
                        // Copies one answer row by its ID_ODPOVED. The answer, author, time and
                        // active flag are kept, and the new Zajisteni and limit ids are
                        // substituted.
                        sql = @"INSERT INTO ODPOVED (OTAZKA_ID, ZAJISTENI_ID, LIMIT_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE) 
                                    SELECT OTAZKA_ID, @ZAJISTENI_ID, @LIMIT_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE FROM ODPOVED WHERE ID_ODPOVED = @ID";
                        pc = new ParameterCollection(db);
                        pc.AddLong("ZAJISTENI_ID", idZajisteniNew);
                        pc.AddLong("ID", odpoved.IdOdpoved);
                        pc.AddLong("LIMIT_ID", newLimitId);
                        db.ExecuteNonQuery(sql, pc);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Chyba při vytváření limitů.", ex);
            }
        }

        /// <summary>
        /// Copies every ODPOVED row of the old limit in one statement, whatever its ISACTIVE or
        /// ZAJISTENI_ID. The rows go onto the new limit and Zajisteni. Any transaction is the
        /// caller's, through the DBLib it passes.
        /// </summary>
        public static void CopyAnswers(long idLimitOld, long idLimitNew, long idZajisteniNew, DBLib db)
        {
            string sql = @"INSERT INTO ODPOVED (OTAZKA_ID, ZAJISTENI_ID, LIMIT_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE) 
						        SELECT OTAZKA_ID, @ZAJISTENI_ID, @LIMIT_ID_NEW, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE FROM ODPOVED WHERE LIMIT_ID = @LIMIT_ID_OLD";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ZAJISTENI_ID", idZajisteniNew);
            pc.AddLong("LIMIT_ID_NEW", idLimitNew);
            pc.AddLong("LIMIT_ID_OLD", idLimitOld);
            db.ExecuteNonQuery(sql, pc);
        }

        /// <summary>
        /// Writes answers, keyed by question id, for one limit and Zajisteni in one transaction.
        /// Either every entry commits together, or the whole batch rolls back and the error is
        /// logged and rethrown wrapped.
        /// </summary>
        public static void SaveAnswers(long idZajisteni, long idLimit, Dictionary<long, bool?> list, string userName)
        {
            DBLib db = NORSATIX.Isor.KartaZajisteni.Data.KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;
            db.BeginTransaction();
            try
            {
                ParameterCollection pc;
                string sql = @"UPDATE ODPOVED SET ODPOVED = @ODPOVED, MODIFIEDBY = @XUSER, LASTMODIFIED = SYSDATE WHERE OTAZKA_ID = @OTAZKA_ID AND ZAJISTENI_ID = @ZAJISTENI_ID AND LIMIT_ID = @LIMIT_ID AND ISACTIVE = 1";
                string sqlInsert = @"INSERT INTO ODPOVED (OTAZKA_ID, ODPOVED, MODIFIEDBY, ZAJISTENI_ID, LIMIT_ID) VALUES (@OTAZKA_ID, @ODPOVED, @XUSER, @ZAJISTENI_ID, @LIMIT_ID)";
                // Only active rows count, so the existence check and the UPDATE agree on which row
                // is current.
                string sqlCount = @"SELECT COUNT(1) FROM ODPOVED WHERE OTAZKA_ID = @OTAZKA_ID AND ZAJISTENI_ID = @ZAJISTENI_ID AND LIMIT_ID = @LIMIT_ID AND ISACTIVE = 1";

                foreach (var item in list)
                {
                    pc = new ParameterCollection(db);
                    pc.AddLong("OTAZKA_ID", item.Key);
                    pc.AddLong("ZAJISTENI_ID", idZajisteni);
                    pc.AddLong("LIMIT_ID", idLimit);
                    // An existing active row is updated even to null, which clears the answer.
                    // Without such a row, a new row is inserted only for a non-null answer, so a
                    // null for a never-answered question writes nothing.
                    if (db.GetLongResult(sqlCount, pc) > 0)
                    {
                        pc = new ParameterCollection(db);
                        pc.AddLong("OTAZKA_ID", item.Key);
                        pc.AddLong("ZAJISTENI_ID", idZajisteni);
                        pc.AddLong("LIMIT_ID", idLimit);
                        pc.AddString("XUSER", userName);
                        if (!item.Value.HasValue)
                            pc.Add("ODPOVED", System.DBNull.Value);
                        else
                            pc.Add("ODPOVED", item.Value.GetValueOrDefault() ? 1 : 0);

                        db.ExecuteNonQuery(sql, pc);
                    }
                    else
                    {
                        if (item.Value.HasValue)
                        {
                            pc = new ParameterCollection(db);
                            pc.AddLong("OTAZKA_ID", item.Key);
                            pc.AddString("XUSER", userName);
                            pc.AddLong("ZAJISTENI_ID", idZajisteni);
                            pc.AddLong("LIMIT_ID", idLimit);
                            if (!item.Value.HasValue)
                                pc.Add("ODPOVED", System.DBNull.Value);
                            else
                                pc.Add("ODPOVED", item.Value.GetValueOrDefault() ? 1 : 0);

                            db.ExecuteNonQuery(sqlInsert, pc);
                        }
                    }
                }

                db.CommitTransaction();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                db.RollbackTransaction();
                throw new Exception(ex.Message, ex);
            }
        }
        /// <summary>
        /// Static logger named after the declaring class, shared by all instances.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
