/*
 * Builds a report of possibly duplicate Nemovitost records and notifies a mailing list.
 * GenerateReport first deactivates the existing report entries. It then takes every Zajisteni in
 * the CISELNIK group with code NEM from GetNemovitosti and runs SearchForDuplicates on each. Any
 * records found are stored through ReportDuplicityBll.Create, and finally each address from
 * GetMailList gets a link to the report. GetListyVlastnictvi stands apart: it flattens one
 * record's ownership lists into display rows.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.KartaZajisteni.Data;
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    public class DuplicationFinder
    {
        public static List<Zajisteni> GetNemovitosti(DBLib db_dravidor, DBLib_Wrapper db, string userName, string codeLanguage)
        {
            string cmd = @"select CIS_ID FROM CISELNIK where CIS_TYP = 'SKUPINA_ZAJISTENI' and CIS_KOD = 'NEM'";
            // The CIS_ID of the SKUPINA_ZAJISTENI entry with code NEM becomes the group filter, so
            // only records in that group are returned.
            long skupinaId = Convert.ToInt64(db.DBLib.GetLongResult(cmd, null));

            ZajisteniFiltr zf = new ZajisteniFiltr();
            zf.SkupinaZajisteniId = skupinaId;
            zf.VcetneZneplatnenychASparovanych = false;

            List<Zajisteni> lst = ZajisteniBll.Get_SeznamZajisteni_Filtered(db_dravidor, zf, userName, codeLanguage);
            return lst;
        }

        public static List<Nemovitost> SearchForDuplicates(DBLib db_dravidor, DBLib_Wrapper db, long idZajisteni, string userName, string codeLanguage)
        {
            // The record is loaded with the fixed code "CZ"; its katastr ids, type and parcel
            // numbers drive the whole search.
            Nemovitost nemovitostOriginal = new Nemovitost(db_dravidor, db, "CZ", idZajisteni);
            List<Nemovitost> duplicity = new List<Nemovitost>();

            ZajisteniFiltr zf = new ZajisteniFiltr();
            // Candidates are narrowed in the database to records sharing a katastr id and the
            // TypZajisteniId; the parcel comparison below then runs in memory.
            zf.NemovitostKatastrIds = nemovitostOriginal.GetKatastralniUzemiIds();
            zf.TypZajisteniId = nemovitostOriginal.TypZajisteniId;
            zf.VcetneZneplatnenychASparovanych = false;

            // Distinct, non-empty parcel numbers from every Polozka. For example, "12", "12" and
            // "" give ["12"]. If this list ends up empty, no candidate can match and the result is
            // empty.
            List<string> cisloParcely = new List<string>();
            foreach(var lv in nemovitostOriginal.ListyVlastnictvi)
            {
                foreach(var p in lv.Polozky)
                {
                    if(!string.IsNullOrEmpty(p.CisloParcely) && !cisloParcely.Contains(p.CisloParcely))
                    {
                        cisloParcely.Add(p.CisloParcely);
                    }
                }
            }

            List<Zajisteni> lst = ZajisteniBll.Get_SeznamZajisteni_Filtered(db_dravidor, zf, userName, codeLanguage);
            foreach (var zajisteni in lst)
            {
                // Excludes the original record itself from the candidates by comparing
                // KodZajisteni.
                if (zajisteni.KodZajisteni != nemovitostOriginal.KodZajisteni)
                {
                    // Once any parcel matches, breakFlag also ends the outer loop, so each
                    // candidate is added at most once.
                    bool breakFlag = false;
                    // Candidates that are not Nemovitost instances are skipped.
                    Nemovitost nemovitostForCompare = zajisteni as Nemovitost;

                    if (nemovitostForCompare != null)
                    {
                        foreach(var compareVlastnictvi in nemovitostForCompare.ListyVlastnictvi)
                        {
                            foreach(var searchForParcela in cisloParcely)
                            {
                                if (compareVlastnictvi.ObsahujeParcelu(searchForParcela))
                                {
                                    duplicity.Add(nemovitostForCompare);
                                    breakFlag = true;
                                    break;
                                }
                            }

                            if(breakFlag)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return duplicity;
        }

        public static List<ListVlastnictvi> GetListyVlastnictvi(DBLib db_dravidor, DBLib_Wrapper db, long idZajisteni)
        {
            List<ListVlastnictvi> listyVlastnictvi = new List<ListVlastnictvi>();
            var nemovitost = new Nemovitost(db_dravidor, db, "CZ", idZajisteni);

            if (nemovitost != null)
            {
                foreach (var vlastnictvi in nemovitost.ListyVlastnictvi)
                {
                    foreach (var polozka in vlastnictvi.Polozky)
                    {
                        // One row per Polozka. Only the field matching its TypNemovitosti_Kod (P,
                        // B or U) is set. A row with any other code is still added, carrying just
                        // LV.
                        var detail = new ListVlastnictvi();
                        detail.LV = vlastnictvi.ListVlastnictvi.GetStringOrEmpty();
                        
                        switch (polozka.TypNemovitosti_Kod)
                        {
                            case "P":
                                detail.Parcela = polozka.CisloParcely;
                                break;

                            case "B":
                                detail.Budova = polozka.CisloPopisneEvidencni;
                                break;

                            case "U":
                                detail.Jednotka = polozka.CisloJednotky;
                                break;
                        }

                        listyVlastnictvi.Add(detail);
                    }
                }
            }
            
            return listyVlastnictvi;
        }

        public static void GenerateReport(DBLib db_dravidor, DBLib_Wrapper db, string reportUrl, string userName, string codeLanguage)
        {
            // Runs before any Create call, so entries from earlier runs are deactivated rather
            // than mixed with this run's results.
            ReportDuplicityBll.InactiveActual(db);

            List<Zajisteni> nemovotosti = GetNemovitosti(db_dravidor, db, userName, codeLanguage);
            foreach (var zajisteni in nemovotosti)
            {
                // Each record gets its own full load and filtered query, so the cost grows with
                // the number of records in the NEM group.
                var duplicity = SearchForDuplicates(db_dravidor, db, zajisteni.Id, userName, codeLanguage);

                if (duplicity.Count > 0)
                {
                    ReportDuplicityBll.Create(db_dravidor, db, zajisteni, duplicity);
                }
            }

            Exception ex = null;
            List<string> mails = ReportDuplicityBll.GetMailList(db);
            if (mails.Count > 0)
            {
                string body = string.Empty;

                // reportUrl is used as a prefix, and the format supplies the following slash. For
                // example, a reportUrl of X gives X/app/MainFrame.aspx?IdTab=RCB&PgUrl=....
                body = string.Format("Byl vygenerován report potencionálně duplicitních KZ. Report naleznete na adrese {0}/app/MainFrame.aspx?IdTab=RCB&PgUrl=KartaZajisteni%2fKZ_Duplicity_Report.ascx&InvokedFromMenu=Yes",reportUrl);
                foreach (var mail in mails)
                {
                    // Each address receives its own message with the same subject and body; the
                    // out parameter ex is overwritten by every call.
                    Mail.SendEmail(db_dravidor, "Report potencionálně duplicitních KZ", body, mail, out ex);
                }
            }
        }   
    }
}
