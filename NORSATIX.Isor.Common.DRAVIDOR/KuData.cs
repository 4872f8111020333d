/*
 * Reads and writes one task's option record in RM_TASK_OPCE. GetTaskOpce loads the stored row for
 * a task id into a DataTable. SaveTaskOpce first makes sure a row exists for the task and then
 * overwrites every option column in a single UPDATE. Each nested group of the Opce object
 * (MimoradnaSplatkaBanka, MimoradnaSplatkaKlient, ProdlouzeniSplatnostiBanka,
 * ProdlouzeniSplatnostiKlient, KonverzeBanka, KonverzeKlient) maps to its own column prefix:
 * MS_B_, MS_K_, PS_B_, PS_K_, K_B_ or K_K_. GetBool turns nullable flags into the 1, 0 or null
 * integers those columns hold.
 */
using cz.belletix.db;
using System.Data;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    /// <summary>
    /// Stateless helper: both public methods take the DBLib connection from the caller and keep
    /// nothing between calls.
    /// </summary>
    class KuData
    {
        /// <summary>
        /// Returns every column of the rows whose TASK_ID matches. A task with no saved options
        /// gives a table with no rows, so callers must check Rows.Count before reading row 0.
        /// </summary>
        public static DataTable GetTaskOpce(DBLib aDb, long aIdTask)
        {
            string sql = @"SELECT *
									FROM RM_TASK_OPCE
									WHERE TASK_ID = @ID";

            // The name "ID" here binds to the @ID placeholder in the query above.
            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("ID", aIdTask);

            DataTable dt = new DataTable();
            aDb.FillDataTable(dt, sql, pars);
            return dt;
        }

        /// <summary>
        /// Uloží volby do RM_opce
        /// </summary>
        /// <param name="db">Databáze</param>
        /// <param name="idTask">Id úkolu</param>
        /// <param name="opce">Volby</param>
        public static void SaveTaskOpce(DBLib db, long idTask, Opce opce)
        {
            // This collection serves only the COUNT query; each later statement builds its own
            // collection with the same ID.
            ParameterCollection pars = new ParameterCollection(db);
            pars.AddLong("ID", idTask);

            //pokud úkol neexistuje, vložit prázdný
            long count = db.GetLongResult("SELECT COUNT(1) FROM RM_TASK_OPCE WHERE TASK_ID = @ID", pars);
            // Inserts a row holding only TASK_ID so that the UPDATE below has a row to change.
            // Without it, the UPDATE on a new task would match zero rows and the options would not
            // be stored. After this step the task has exactly one row when it started with none.
            if (count == 0)
            {
                pars = new ParameterCollection(db);
                pars.AddLong("ID", idTask);
                db.ExecuteNonQuery("INSERT INTO RM_TASK_OPCE (TASK_ID) VALUES (@ID)", pars);
            }

            // Every option column is written on each save. The stored row therefore mirrors the
            // whole Opce object and does not merge with values saved earlier.
            string sql = @"UPDATE RM_TASK_OPCE
							SET LIMIT_OPCE = @LIMIT_OPCE,
								NENALEZANA_OPCE = @NENALEZANA_OPCE,
								MIMORADNA_SPLATKA = @MIMORADNA_SPLATKA,
								PRODLOUZENI_SPLATNOSTI = @PRODLOUZENI_SPLATNOSTI,
								KONVERZE = @KONVERZE,
								MS_B_POCATECNI_DATUM = @MS_B_POCATECNI_DATUM,
								MS_B_KONECNE_DATUM = @MS_B_KONECNE_DATUM,
								MS_B_FREKVENCE_ID = @MS_B_FREKVENCE_ID,
								MS_B_LIMIT = @MS_B_LIMIT,
								MS_B_VYSE = @MS_B_VYSE,
								MS_B_PRAVO_ID = @MS_B_PRAVO_ID,
								MS_B_POPLATEK_TYP_ID = @MS_B_POPLATEK_TYP_ID,
								MS_B_POPLATEK_PROC = @MS_B_POPLATEK_PROC,
								MS_B_POPLATEK_CASTKA = @MS_B_POPLATEK_CASTKA,
								MS_B_NAKLADY = @MS_B_NAKLADY,
								MS_K_POCATECNI_DATUM = @MS_K_POCATECNI_DATUM,
								MS_K_KONECNE_DATUM = @MS_K_KONECNE_DATUM,
								MS_K_FREKVENCE_ID = @MS_K_FREKVENCE_ID,
								MS_K_LIMIT = @MS_K_LIMIT,
								MS_K_VYSE = @MS_K_VYSE,
								MS_K_PRAVO_ID = @MS_K_PRAVO_ID,
								MS_K_POPLATEK_TYP_ID = @MS_K_POPLATEK_TYP_ID,
								MS_K_POPLATEK_PROC = @MS_K_POPLATEK_PROC,
								MS_K_POPLATEK_CASTKA = @MS_K_POPLATEK_CASTKA,
								MS_K_NAKLADY = @MS_K_NAKLADY,
								PS_B_POCATECNI_DATUM = @PS_B_POCATECNI_DATUM,
								PS_B_KONECNE_DATUM = @PS_B_KONECNE_DATUM,
								PS_B_FREKVENCE_ID = @PS_B_FREKVENCE_ID,
								PS_B_DELKA_DOBY = @PS_B_DELKA_DOBY,
								PS_B_PRAVO_ID = @PS_B_PRAVO_ID,
								PS_K_POCATECNI_DATUM = @PS_K_POCATECNI_DATUM,
								PS_K_KONECNE_DATUM = @PS_K_KONECNE_DATUM,
								PS_K_FREKVENCE_ID = @PS_K_FREKVENCE_ID,
								PS_K_DELKA_DOBY = @PS_K_DELKA_DOBY,
								PS_K_PRAVO_ID = @PS_K_PRAVO_ID,
								K_B_POCATECNI_DATUM = @K_B_POCATECNI_DATUM,
								K_B_KONECNE_DATUM = @K_B_KONECNE_DATUM,
								K_B_FREKVENCE_ID = @K_B_FREKVENCE_ID,
								K_B_PRAVO_ID = @K_B_PRAVO_ID,
								K_K_POCATECNI_DATUM = @K_K_POCATECNI_DATUM,
								K_K_KONECNE_DATUM = @K_K_KONECNE_DATUM,
								K_K_FREKVENCE_ID = @K_K_FREKVENCE_ID,
								K_K_PRAVO_ID = @K_K_PRAVO_ID
								WHERE TASK_ID = @ID";

            // Each name added here must match a placeholder in sql above. A column added to the
            // UPDATE needs a matching Add call, and the reverse.
            pars = new ParameterCollection(db);
            pars.AddLong("ID", idTask);
            // Flags go through GetBool, so a true, false or unset option is stored as 1, 0 or
            // null.
            pars.AddInt("LIMIT_OPCE", GetBool(opce.LimitOpce));
            pars.AddInt("NENALEZANA_OPCE", GetBool(opce.NenalezenaOpce));
            pars.AddInt("MIMORADNA_SPLATKA", GetBool(opce.MimoradnaSplatka));
            pars.AddInt("PRODLOUZENI_SPLATNOSTI", GetBool(opce.ProdlouzeniSplatnosti));
            pars.AddInt("KONVERZE", GetBool(opce.Konverze));
            // The six sub-objects of opce are read directly, so opce and each of them must be
            // non-null. If one is null, the exception comes after the empty row may already have
            // been inserted, leaving a row with only TASK_ID.
            pars.AddDateTime("MS_B_POCATECNI_DATUM", opce.MimoradnaSplatkaBanka.PocatecniDatum);
            pars.AddDateTime("MS_B_KONECNE_DATUM", opce.MimoradnaSplatkaBanka.KonecneDatum);
            pars.AddLong("MS_B_FREKVENCE_ID", opce.MimoradnaSplatkaBanka.Frekvence);
            pars.AddLong("MS_B_LIMIT", opce.MimoradnaSplatkaBanka.Limit);
            pars.AddDecimal("MS_B_VYSE", opce.MimoradnaSplatkaBanka.Vyse);
            pars.AddLong("MS_B_PRAVO_ID", opce.MimoradnaSplatkaBanka.Pravo);
            pars.AddLong("MS_B_POPLATEK_TYP_ID", opce.MimoradnaSplatkaBanka.PoplatekTyp);
            pars.AddDecimal("MS_B_POPLATEK_PROC", opce.MimoradnaSplatkaBanka.PoplatekProc);
            pars.AddDecimal("MS_B_POPLATEK_CASTKA", opce.MimoradnaSplatkaBanka.PoplatekCastka);
            pars.AddInt("MS_B_NAKLADY", GetBool(opce.MimoradnaSplatkaBanka.Naklady));
            pars.AddDateTime("MS_K_POCATECNI_DATUM", opce.MimoradnaSplatkaKlient.PocatecniDatum);
            pars.AddDateTime("MS_K_KONECNE_DATUM", opce.MimoradnaSplatkaKlient.KonecneDatum);
            pars.AddLong("MS_K_FREKVENCE_ID", opce.MimoradnaSplatkaKlient.Frekvence);
            pars.AddLong("MS_K_LIMIT", opce.MimoradnaSplatkaKlient.Limit);
            pars.AddDecimal("MS_K_VYSE", opce.MimoradnaSplatkaKlient.Vyse);
            pars.AddLong("MS_K_PRAVO_ID", opce.MimoradnaSplatkaKlient.Pravo);
            pars.AddLong("MS_K_POPLATEK_TYP_ID", opce.MimoradnaSplatkaKlient.PoplatekTyp);
            pars.AddDecimal("MS_K_POPLATEK_PROC", opce.MimoradnaSplatkaKlient.PoplatekProc);
            pars.AddDecimal("MS_K_POPLATEK_CASTKA", opce.MimoradnaSplatkaKlient.PoplatekCastka);
            pars.AddInt("MS_K_NAKLADY", GetBool(opce.MimoradnaSplatkaKlient.Naklady));
            pars.AddDateTime("PS_B_POCATECNI_DATUM", opce.ProdlouzeniSplatnostiBanka.PocatecniDatum);
            pars.AddDateTime("PS_B_KONECNE_DATUM", opce.ProdlouzeniSplatnostiBanka.KonecneDatum);
            pars.AddLong("PS_B_FREKVENCE_ID", opce.ProdlouzeniSplatnostiBanka.Frekvence);
            pars.AddLong("PS_B_DELKA_DOBY", opce.ProdlouzeniSplatnostiBanka.DelkaDoby);
            pars.AddLong("PS_B_PRAVO_ID", opce.ProdlouzeniSplatnostiBanka.Pravo);
            pars.AddDateTime("PS_K_POCATECNI_DATUM", opce.ProdlouzeniSplatnostiKlient.PocatecniDatum);
            pars.AddDateTime("PS_K_KONECNE_DATUM", opce.ProdlouzeniSplatnostiKlient.KonecneDatum);
            pars.AddLong("PS_K_FREKVENCE_ID", opce.ProdlouzeniSplatnostiKlient.Frekvence);
            pars.AddLong("PS_K_DELKA_DOBY", opce.ProdlouzeniSplatnostiKlient.DelkaDoby);
            pars.AddLong("PS_K_PRAVO_ID", opce.ProdlouzeniSplatnostiKlient.Pravo);
            pars.AddDateTime("K_B_POCATECNI_DATUM", opce.KonverzeBanka.PocatecniDatum);
            pars.AddDateTime("K_B_KONECNE_DATUM", opce.KonverzeBanka.KonecneDatum);
            pars.AddLong("K_B_FREKVENCE_ID", opce.KonverzeBanka.Frekvence);
            pars.AddLong("K_B_PRAVO_ID", opce.KonverzeBanka.Pravo);
            pars.AddDateTime("K_K_POCATECNI_DATUM", opce.KonverzeKlient.PocatecniDatum);
            pars.AddDateTime("K_K_KONECNE_DATUM", opce.KonverzeKlient.KonecneDatum);
            pars.AddLong("K_K_FREKVENCE_ID", opce.KonverzeKlient.Frekvence);
            pars.AddLong("K_K_PRAVO_ID", opce.KonverzeKlient.Pravo);
            // The single statement writes all the option groups at once, together with the five
            // top-level flags.
            db.ExecuteNonQuery(sql, pars);
        }

        /// <summary>
        /// Převede bool na int
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private static int? GetBool(bool? b)
        {
            // An unset flag stays null rather than becoming 0, so the column can tell "not chosen"
            // apart from "false".
            if (!b.HasValue)
                return null;

            // For example, true gives 1 and false gives 0.
            return b.Value ? 1 : 0;
        }

    }
}
