/*
 * Loads, saves and fills a task's option settings, with KuData handling task storage and EssData
 * supplying options from a limit or sublimit. GetTaskOpce turns the first row of the task's stored
 * options into an Opce, mapping a prefixed column set to each section side. The Fill methods fetch
 * an Opce for a limit, or a limit plus a sublimit, store it on the task, and pass back the flag
 * that the fetch reports.
 */
using cz.belletix.db;
using System.Data;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class OpceForKuAndOdm
    {
        /// <summary>
        /// Returns null when the task has no stored row; any further rows are ignored.
        /// </summary>
        public static Opce GetTaskOpce(DBLib dbDRAVIDOR, long idTask)
        {
            DataTable tbl = KuData.GetTaskOpce(dbDRAVIDOR, idTask);
            if (tbl.Rows.Count > 0)
            {
                DataRow dr = tbl.Rows[0];
                // The nested "X = { ... }" blocks set properties on the sub-objects the Opce
                // constructor already created, which is why they work despite the private setters.
                // Flags and Naklady are true only when the column text is exactly "1", so any
                // other value, or an empty column, reads as false and Naklady is never left null
                // after loading.
                Opce opce = new Opce()
                {
                    LimitOpce = dr["LIMIT_OPCE"].ToString() == "1",
                    NenalezenaOpce = dr["NENALEZANA_OPCE"].ToString() == "1",
                    MimoradnaSplatka = dr["MIMORADNA_SPLATKA"].ToString() == "1",
                    ProdlouzeniSplatnosti = dr["PRODLOUZENI_SPLATNOSTI"].ToString() == "1",
                    Konverze = dr["KONVERZE"].ToString() == "1",

                    MimoradnaSplatkaBanka =
                    {
                        PocatecniDatum = DataUtils.GetDate(dr["MS_B_POCATECNI_DATUM"]),
                        KonecneDatum = DataUtils.GetDate(dr["MS_B_KONECNE_DATUM"]),
                        Frekvence = DataUtils.GetLong(dr["MS_B_FREKVENCE_ID"]),
                        Limit = DataUtils.GetLong(dr["MS_B_LIMIT"]),
                        Vyse = DataUtils.GetDecimal(dr["MS_B_VYSE"]),
                        Pravo = DataUtils.GetLong(dr["MS_B_PRAVO_ID"]),
                        PoplatekTyp = DataUtils.GetLong(dr["MS_B_POPLATEK_TYP_ID"]),
                        PoplatekProc = DataUtils.GetDecimal(dr["MS_B_POPLATEK_PROC"]),
                        PoplatekCastka = DataUtils.GetDecimal(dr["MS_B_POPLATEK_CASTKA"]),
                        Naklady = (dr["MS_B_NAKLADY"].ToString() == "1")
                    },

                    MimoradnaSplatkaKlient =
                    {
                        PocatecniDatum = DataUtils.GetDate(dr["MS_K_POCATECNI_DATUM"]),
                        KonecneDatum = DataUtils.GetDate(dr["MS_K_KONECNE_DATUM"]),
                        Frekvence = DataUtils.GetLong(dr["MS_K_FREKVENCE_ID"]),
                        Limit = DataUtils.GetLong(dr["MS_K_LIMIT"]),
                        Vyse = DataUtils.GetDecimal(dr["MS_K_VYSE"]),
                        Pravo = DataUtils.GetLong(dr["MS_K_PRAVO_ID"]),
                        PoplatekTyp = DataUtils.GetLong(dr["MS_K_POPLATEK_TYP_ID"]),
                        PoplatekProc = DataUtils.GetDecimal(dr["MS_K_POPLATEK_PROC"]),
                        PoplatekCastka = DataUtils.GetDecimal(dr["MS_K_POPLATEK_CASTKA"]),
                        Naklady = (dr["MS_K_NAKLADY"].ToString() == "1")
                    },

                    ProdlouzeniSplatnostiBanka =
                    {
                        PocatecniDatum = DataUtils.GetDate(dr["PS_B_POCATECNI_DATUM"]),
                        KonecneDatum = DataUtils.GetDate(dr["PS_B_KONECNE_DATUM"]),
                        Frekvence = DataUtils.GetLong(dr["PS_B_FREKVENCE_ID"]),
                        DelkaDoby = DataUtils.GetLong(dr["PS_B_DELKA_DOBY"]),
                        Pravo = DataUtils.GetLong(dr["PS_B_PRAVO_ID"])
                    },

                    ProdlouzeniSplatnostiKlient =
                    {
                        PocatecniDatum = DataUtils.GetDate(dr["PS_K_POCATECNI_DATUM"]),
                        KonecneDatum = DataUtils.GetDate(dr["PS_K_KONECNE_DATUM"]),
                        Frekvence = DataUtils.GetLong(dr["PS_K_FREKVENCE_ID"]),
                        DelkaDoby = DataUtils.GetLong(dr["PS_K_DELKA_DOBY"]),
                        Pravo = DataUtils.GetLong(dr["PS_K_PRAVO_ID"])
                    },

                    KonverzeBanka =
                    {
                        PocatecniDatum = DataUtils.GetDate(dr["K_B_POCATECNI_DATUM"]),
                        KonecneDatum = DataUtils.GetDate(dr["K_B_KONECNE_DATUM"]),
                        Frekvence = DataUtils.GetLong(dr["K_B_FREKVENCE_ID"]),
                        Pravo = DataUtils.GetLong(dr["K_B_PRAVO_ID"])
                    },

                    KonverzeKlient =
                    {
                        PocatecniDatum = DataUtils.GetDate(dr["K_K_POCATECNI_DATUM"]),
                        KonecneDatum = DataUtils.GetDate(dr["K_K_KONECNE_DATUM"]),
                        Frekvence = DataUtils.GetLong(dr["K_K_FREKVENCE_ID"]),
                        Pravo = DataUtils.GetLong(dr["K_K_PRAVO_ID"])
                    }
                };
                return opce;
            }
            // Callers must handle null here, which means no options are stored for this task.
            return null;
        }

        /// <summary>
        /// Thin pass-through to KuData, kept so callers use one entry point for task options.
        /// </summary>
        public static void SaveTaskOpce(DBLib dbDRAVIDOR, long idTask, Opce opce)
        {
            KuData.SaveTaskOpce(dbDRAVIDOR, idTask, opce);
        }

        /// <summary>
        /// priznakSchvaleni starts true and is passed by ref, so it stays true unless GetOpceForKu
        /// changes it; the fetched options are saved to the task whatever the flag's value, and the
        /// flag is returned.
        /// </summary>
        public static bool FillTaskOpceFromEssLimit(DBLib dbDRAVIDOR, long idTask, long idLimit)
        {
            bool priznakSchvaleni = true;
            Opce opce = EssData.GetOpceForKu(dbDRAVIDOR, idLimit, ref priznakSchvaleni);
            KuData.SaveTaskOpce(dbDRAVIDOR, idTask, opce);
            return priznakSchvaleni;
        }

        /// <summary>
        /// Same flow as the limit variant, but the options are fetched for the given sublimit of
        /// the limit.
        /// </summary>
        public static bool FillTaskOpceFromEssSublimit(DBLib dbDRAVIDOR, long idTask, long idLimit, long idSublimit)
        {
            bool priznakSchvaleni = true;
            Opce opce = EssData.GetOpceForKu(dbDRAVIDOR, idLimit, idSublimit, ref priznakSchvaleni);
            KuData.SaveTaskOpce(dbDRAVIDOR, idTask, opce);
            return priznakSchvaleni;
        }
    }

}
