/*
 * Reads and writes the answers to questions of type T for a given zajisteni. The readers merge
 * stored answers with the question definitions that still lack one, so a caller sees every
 * applicable question in PORADI order. GetResult builds on that list to decide whether all
 * questions were answered yes, and SetTvrdeOtazkyVysledek stores that outcome on the ZAJISTENI
 * row. SaveAnswers and CopyToNewVersion look only at ODPOVED rows whose LIMIT_ID is null. The SQL
 * picks the applicable questions through the POTVRZENI_UZNATELNOSTI_ID returned by
 * fn_get_potvrzeni_uznatelnosti for the zajisteni.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Data;
using System.Text;
using cz.belletix.isor;
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Common;
using log4net;
using static NORSATIX.Isor.KartaZajisteni.Data.KZ_ZakladniEntita;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public class TvrdaOtazka : OtazkaBase
    {
        ///////////////////////////////////////////////////////////////////////////////
        // log4net logger

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        ///////////////////////////////////////////////////////////////////////////////
        // public static methods

        public static TvrdaOtazka GetResultRow(string text, bool result)
        {
            // Builds an in-memory row that is not read from the database. It carries only a text
            // and a result, and idOdpoved -1 tells it apart from stored answers.
            return new TvrdaOtazka()
            {
                idOdpoved = -1,
                otazka = text,
                odpoved = result
            };
        }

        public static List<TvrdaOtazka> GetForZajisteni(long idZajisteni)
        {
            List<TvrdaOtazka> list = new List<TvrdaOtazka>();

            // The first branch returns answered rows from OTAZKA_ODPOVED_VW. The second adds
            // questions valid now that have no answer for this zajisteni, with null answer columns
            // and the parameter as ZAJISTENI_ID. Both branches are limited to type T and to the id
            // from fn_get_potvrzeni_uznatelnosti, and UNION also drops duplicate rows.
            string qr = @"SELECT AX.* FROM
                            (SELECT ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, ID_ODPOVED, ODPOVED, LASTMODIFIED, MODIFIEDBY, ZAJISTENI_ID, PORADI 
							 FROM OTAZKA_ODPOVED_VW
						     WHERE ZAJISTENI_ID = @ZAJISTENI_ID AND TYP = 'T' AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) 
							 UNION 
							 SELECT ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, NULL, NULL, NULL, NULL, @ZAJISTENI_ID, PORADI 
							 FROM OTAZKA 
							 WHERE SYSDATE BETWEEN PLATNOST_OD AND PLATNOST_DO AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) AND TYP = 'T' AND 
                                   ID_OTAZKA NOT IN (SELECT ID_OTAZKA FROM OTAZKA_ODPOVED_VW WHERE ZAJISTENI_ID = @ZAJISTENI_ID AND TYP = 'T' AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID))
                            ) AX ORDER BY AX.PORADI";

            DBLib db = DbLibWrapperKZ.DBLib;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ZAJISTENI_ID", idZajisteni);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, qr, pc);

            foreach (DataRow row in dt.Rows)
            {
                TvrdaOtazka to = new TvrdaOtazka();
                to.idOtazka = Convert.ToInt64(row["ID_OTAZKA"]);
                to.otazka = Ext.GetString(row, "OTAZKA");
                to.zdroj = Ext.GetString(row, "ZDROJ");
                to.odpovednost = Ext.GetString(row, "ODPOVEDNOST");
                to.skupina = Ext.GetLong(row, "SKUPINA");
                // Unanswered rows give a null Odpoved, which GetResult treats as not passed.
                to.odpoved = Ext.GetBoolean(row, "ODPOVED");
                to.lastModified = Ext.GetDateTime(row, "LASTMODIFIED");
                to.modifiedBy = Ext.GetString(row, "MODIFIEDBY");
                // Falls back to the requested id when the column is null.
                to.zajisteniId = Ext.GetLong(row, "ZAJISTENI_ID") ?? idZajisteni;
                to.idOdpoved = Ext.GetLong(row, "ID_ODPOVED");

                list.Add(to);
            }

            return list;
        }

        public static List<TvrdaOtazka> GetForZajisteni(long idZajisteni, DateTime dtV)
        {
            List<TvrdaOtazka> list = new List<TvrdaOtazka>();

            // Same as the overload above, except that questions without an answer are taken by
            // their validity at dtV instead of the database's current time; answered rows are not
            // filtered by date.
            string qr = @"SELECT AX.* FROM
                            (SELECT ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, ID_ODPOVED, ODPOVED, LASTMODIFIED, MODIFIEDBY, ZAJISTENI_ID, PORADI 
						     FROM OTAZKA_ODPOVED_VW 
						     WHERE ZAJISTENI_ID = @ZAJISTENI_ID AND TYP = 'T' AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) 
						     UNION 
						     SELECT ID_OTAZKA, OTAZKA, ZDROJ, ODPOVEDNOST, SKUPINA, NULL, NULL, NULL, NULL, @ZAJISTENI_ID, PORADI 
						     FROM OTAZKA 
						     WHERE @DT BETWEEN PLATNOST_OD AND PLATNOST_DO AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) AND TYP = 'T' AND
                                   ID_OTAZKA NOT IN (SELECT ID_OTAZKA FROM OTAZKA_ODPOVED_VW WHERE ZAJISTENI_ID = @ZAJISTENI_ID AND TYP = 'T' AND POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID))
                            ) AX ORDER BY AX.PORADI";

            DBLib db = DbLibWrapperKZ.DBLib;
            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ZAJISTENI_ID", idZajisteni);
            pc.AddDateTime("DT", dtV);

            DataTable dt = new DataTable();
            db.FillDataTable(dt, qr, pc);

            foreach (DataRow row in dt.Rows)
            {
                TvrdaOtazka to = new TvrdaOtazka();
                to.idOtazka = Convert.ToInt64(row["ID_OTAZKA"]);
                to.otazka = Ext.GetString(row, "OTAZKA");
                to.zdroj = Ext.GetString(row, "ZDROJ");
                to.odpovednost = Ext.GetString(row, "ODPOVEDNOST");
                to.skupina = Ext.GetLong(row, "SKUPINA");
                to.odpoved = Ext.GetBoolean(row, "ODPOVED");
                to.lastModified = Ext.GetDateTime(row, "LASTMODIFIED");
                to.modifiedBy = Ext.GetString(row, "MODIFIEDBY");
                to.zajisteniId = Ext.GetLong(row, "ZAJISTENI_ID") ?? idZajisteni;
                to.idOdpoved = Ext.GetLong(row, "ID_ODPOVED");
               
                list.Add(to);
            }

            return list;
        }

        /// <summary>
        /// Tvrde otazky vytvori pro zadane zajisteni v DB
        /// </summary>
        public static void CreateForZajisteni(long idZajisteni)
        {
            DBLib db = DbLibWrapperKZ.DBLib;

            // Inserts one row with no ODPOVED value for each type T question of the function's
            // POTVRZENI_UZNATELNOSTI_ID. Nothing checks validity or rows already present, so each
            // call adds a further set.
            string qr = @"INSERT INTO ODPOVED(OTAZKA_ID, ZAJISTENI_ID) 
                            SELECT ID_OTAZKA, @ZAJISTENI_ID 
                            FROM OTAZKA 
                            WHERE POTVRZENI_UZNATELNOSTI_ID = fn_get_potvrzeni_uznatelnosti(@ZAJISTENI_ID) AND TYP = 'T'";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ZAJISTENI_ID", idZajisteni);
            db.ExecuteNonQuery(qr, pc);
        }
        
        /// <summary>
        /// Ulozi odpovedi tvrdych otazek pro dane zajisteni
        /// </summary>
        /// <param name="idZajisteni"></param>
        /// <param name="list">seznam odpovedi</param>
        public static void SaveAnswers(long idZajisteni, Dictionary<long, bool?> list, string userName)
        {
            DBLib db = DbLibWrapperKZ.DBLib;
            // All answers are saved in one transaction; any failure is logged, every change from
            // this call is rolled back, and the error is rethrown with the same message.
            db.BeginTransaction();

            try
            {
                string qUpdate = "UPDATE ODPOVED SET ODPOVED = @ODPOVED, MODIFIEDBY = @XUSER, LASTMODIFIED = SYSDATE WHERE OTAZKA_ID = @OTAZKA_ID AND ZAJISTENI_ID = @ZAJISTENI_ID AND LIMIT_ID IS NULL AND ISACTIVE = 1";
                string qInsert = "INSERT INTO ODPOVED (OTAZKA_ID, ODPOVED, MODIFIEDBY, ZAJISTENI_ID) VALUES (@OTAZKA_ID, @ODPOVED, @XUSER, @ZAJISTENI_ID)";
                string qCount = "SELECT COUNT(1) FROM ODPOVED WHERE OTAZKA_ID = @OTAZKA_ID AND ZAJISTENI_ID = @ZAJISTENI_ID AND LIMIT_ID IS NULL AND ISACTIVE = 1";

                ParameterCollection pc;

                foreach (KeyValuePair<long, bool?> m in list)
                {
                    pc = new ParameterCollection(db);
                    pc.AddLong("OTAZKA_ID", m.Key);
                    pc.AddLong("ZAJISTENI_ID", idZajisteni);

                    // An existing active row without a limit is updated, and a null value then
                    // clears the stored answer to DB null. With no such row a null value is
                    // skipped, so a missing answer creates nothing.
                    if (db.GetLongResult(qCount, pc) > 0) // UPDATE
                    {
                        pc = new ParameterCollection(db);
                        pc.AddLong("OTAZKA_ID", m.Key);
                        pc.AddLong("ZAJISTENI_ID", idZajisteni);
                        pc.AddString("XUSER", userName);
                        // true and false are written as 1 and 0.
                        if (m.Value == null)
                            pc.Add("ODPOVED", DBNull.Value);
                        else
                            pc.Add("ODPOVED", (bool)m.Value ? 1 : 0);

                        db.ExecuteNonQuery(qUpdate, pc);
                    }
                    else if (m.Value != null) // INSERT
                    {
                        pc = new ParameterCollection(db);
                        pc.AddLong("OTAZKA_ID", m.Key);
                        pc.AddString("XUSER", userName);
                        pc.AddLong("ZAJISTENI_ID", idZajisteni);
                        if (m.Value == null)
                            pc.Add("ODPOVED", DBNull.Value);
                        else
                            pc.Add("ODPOVED", (bool)m.Value ? 1 : 0);

                        db.ExecuteNonQuery(qInsert, pc);
                    }
                }

                db.CommitTransaction();
            }
            catch (Exception e)
            {
                log.Error(e.Message, e);
                db.RollbackTransaction();
                throw new Exception(e.Message, e);
            }
        }

        public static void CopyToNewVersion(DBLib db, long idZajisteniOld, long idZajisteniNew)
        {
            try
            {
                // Copies every answer row without a limit from the old zajisteni to the new one,
                // inactive rows included, and keeps their modification data. It runs on the db
                // passed by the caller rather than on the shared wrapper.
                string qr = @"INSERT INTO ODPOVED (OTAZKA_ID, ZAJISTENI_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE) 
								SELECT OTAZKA_ID, @ZAJISTENI_ID, ODPOVED, LASTMODIFIED, MODIFIEDBY, ISACTIVE 
								FROM ODPOVED 
								WHERE LIMIT_ID IS NULL AND ZAJISTENI_ID = @ID";

                ParameterCollection pc = new ParameterCollection(db);
                pc.AddLong("ZAJISTENI_ID", idZajisteniNew);
                pc.AddLong("ID", idZajisteniOld);

                db.ExecuteNonQuery(qr, pc);
            }
            catch (Exception e)
            {
                log.Error(e);
                throw new Exception("Chyba při kopírování odpovědí.", e);
            }
        }

        public static bool GetResult(long idZajisteni)
        {
            // Passes only when at least one applicable question exists and every answer is true.
            // Example: answers {true, true} give true, while {true, null} or an empty list give
            // false.
            List<TvrdaOtazka> list = GetForZajisteni(idZajisteni);

            if (list.Count == 0)
                return false;

            foreach (var o in list)
            {
                if (o.Odpoved != true)
                    return false;
            }

            return true;
        }

        public static void SetTvrdeOtazkyVysledek(DBLib db, long idZajisteni, bool res)
        {
            string qr = "UPDATE ZAJISTENI SET TVRDE_OTAZKY_VYSLEDEK = @RES WHERE ID_ZAJISTENI = @ID_ZAJISTENI";

            ParameterCollection pc = new ParameterCollection(db);
            pc.AddLong("ID_ZAJISTENI", idZajisteni);
            // The flag is stored as 1 or 0.
            pc.Add("RES", Convert.ToInt32(res));

            db.ExecuteNonQuery(qr, pc);
        }
    }
}
