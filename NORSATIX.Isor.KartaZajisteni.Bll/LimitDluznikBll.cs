using System;
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.KartaZajisteni.Data;
using BaselII = NORSATIX.Isor.KartaZajisteni.Data.BaselII;
using cz.belletix.db;
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.Common.Lists;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using Ciselnik = NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Data.Common;
using NORSATIX.Isor.Common.Utils;
using System.Data;
using System.Data.Common;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    /// <summary>
    /// Třída pro práci s LimitDluznikem
    /// </summary>
    public static class LimitDluznikBll
    {
        #region "Not public functions"

        /// <summary>
        /// Vrací lmity dlužníky pro aktuální datum. V rámci filtru lze dotáhnout i limity, které neplatí.
        /// </summary>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idZajisteni">id zajištění pro které chceme informace</param>
        /// <param name="zobrazitNeplatne">zda zobrazit neplatné</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns></returns>
        public static IEnumerable<LimitDluznik> GetLimityDluzniciByIdZajisteni(DBLib db_dravidor, long idZajisteni, bool zobrazitNeplatne, string codeLanguage)
        {
            IEnumerable<LimitDluznik> result;

            DateTime aktualniDatum = DateTime.Now;
            if (zobrazitNeplatne)
            {
                result = GetLimityDluzniciByIdZajisteni(db_dravidor, idZajisteni, aktualniDatum, codeLanguage);
            }
            else
            {
                result = GetJenPlatneLimityDluzniciByIdZajisteni(db_dravidor, idZajisteni, aktualniDatum, codeLanguage);
            }

            return result;
        }


        /// <summary>
        /// Vrací platné limity dlužníky
        /// </summary>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idZajisteni">id zajištění pro které se má uložit info</param>
        /// <param name="aktualniDatum">aktuální datum pro evaluaci plany</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns></returns>
        private static IEnumerable<LimitDluznik> GetJenPlatneLimityDluzniciByIdZajisteni(DBLib db_dravidor, long idZajisteni, DateTime aktualniDatum, string codeLanguage)
        {
            DBLib_Wrapper dbLibW_KZ = DataHelper.GetDbLibWrapper(Modul.KZ);

            DataFilter filter = new DataFilter(dbLibW_KZ);

            string zajisteniId = DataHelper<LimitDluznik>.GetColumnName_By_Property(ld => ld.ZajisteniId);
            filter.w_EQUAL(zajisteniId, idZajisteni);

            filter.w_AND();

            string platnostOd = DataHelper<LimitDluznik>.GetColumnName_By_Property(ld => ld.PlatnostOd);
            string platnostDo = DataHelper<LimitDluznik>.GetColumnName_By_Property(ld => ld.PlatnostDo);
            // Only rows whose validity interval contains the current time are returned. Rows that
            // ended earlier today are excluded.
            filter.w_BETWEEN(aktualniDatum, platnostOd, platnostDo);

            IEnumerable<LimitDluznik> seznam = ZajisteniBll.GetList<LimitDluznik>(db_dravidor, dbLibW_KZ, filter.Where, null, codeLanguage);

            return FillEssFolderToLimityDluznici(db_dravidor, seznam);
        }

        /// <summary>
        /// Vrací limity dlužníky
        /// </summary>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idZajisteni">id zajištění pro které se má uložit info</param>
        /// <param name="aktualniDatum">aktuální datum pro evaluaci plany</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns></returns>
        private static IEnumerable<LimitDluznik> GetLimityDluzniciByIdZajisteni(DBLib db_dravidor, long idZajisteni, DateTime aktualniDatum, string codeLanguage)
        {
            SqlWhereBuilder w = new SqlWhereBuilder();
            string attrName = MembersOf<LimitDluznik>.GetName(b => b.ZajisteniId);
            string colname = DataHelper.GetColumnName_By_PropertyName<LimitDluznik>(attrName);
            // This filters by collateral only, so ended and future rows are included.
            w.Append(colname, idZajisteni);

            IEnumerable<LimitDluznik> seznam = ZajisteniBll.GetList<LimitDluznik>(db_dravidor, w.ToString(), null, codeLanguage);

            return FillEssFolderToLimityDluznici(db_dravidor, seznam);
        }

        /// <summary>
        /// Projde seznam LimityDlužníky a pro každý dohledá LimitId a EssFolderId který doplní.
        /// </summary>
        /// <param name="seznam"></param>
        private static IEnumerable<LimitDluznik> FillEssFolderToLimityDluznici(DBLib db_dravidor, IEnumerable<LimitDluznik> seznam)
        {
            foreach (LimitDluznik ld in seznam)
            {
                // One database lookup runs per row, and the mutated rows are the ones returned.
                ld.KodProcesuEss = GetEssLimitFolderCode(db_dravidor, ld.IdLimitu);
            }
            return seznam;
        }

        /// <summary>
        /// Vrací kód procesu ze ESS pro daný LimitId.
        /// </summary>
        /// <param name="aDB"></param>
        /// <param name="aIdLimit"></param>
        /// <returns></returns>
        private static string GetEssLimitFolderCode(DBLib aDB, long? aIdLimit)
        {
            try
            {
                string sql = @"SELECT F.CODE
							FROM RM_DOCUMENTITEM DI
							JOIN RM_DOCINFOLDER DIF ON DIF.IDDOCUMENT = DI.IDDOCUMENT
							JOIN RM_FOLDEREX FX ON FX.IDFOLDER = DIF.IDFOLDER
							JOIN RM_APPROVALPROCEDURE AP ON AP.IDAPPROVALPROCEDURE = FX.IDAPESSCORP
							JOIN RM_FOLDER F ON F.IDFOLDER = AP.IDFOLDER
							WHERE DI.IDDOCUMENTITEM = @ID
							AND SYSDATE BETWEEN DIF.VALIDFROM AND DIF.VALIDTO";

                string sqlOld = @"SELECT F.CODE
							FROM RM_DOCUMENTITEM DI
							JOIN RM_DOCINFOLDER DIF ON DIF.IDDOCUMENT = DI.IDDOCUMENT
							JOIN RM_FOLDER F ON F.IDFOLDER = DIF.IDFOLDER
							WHERE DI.IDDOCUMENTITEM = @ID
							AND SYSDATE BETWEEN DIF.VALIDFROM AND DIF.VALIDTO";

                ParameterCollection pc = new ParameterCollection(aDB);
                // A null aIdLimit throws on .Value. The catch turns this, like any database error,
                // into an empty string.
                pc.AddLong("ID", aIdLimit.Value);
                var value = aDB.GetResult(sql, pc);
                // The lookup through the approval procedure is tried first. An empty result falls
                // back to the folder directly linked to the document.
                if (string.IsNullOrEmpty(value))
                {
                    pc = new ParameterCollection(aDB);
                    pc.AddLong("ID", aIdLimit.Value);
                    value = aDB.GetResult(sqlOld, pc);
                }

                return value;
            }
            catch (Exception) { return ""; }
        }

        /// <summary>
        /// Vrací cachovaný platný LimityDlužníky pro partnera, proces, zajištění a aktuální datum.
        /// </summary>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idZajisteni">id zajištění pro které se má uložit info</param>
        /// <param name="idLimitu">id limitu pro které se má uložit info</param>
        /// <param name="idPartnera">id partnera pro které se má uložit info</param>
        /// <param name="idProcesu">id procesu pro které se má uložit info</param>
        /// <param name="aktualniDatum">aktuální datum pro evaluaci plany</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns>Vrací konkrétní platný LimitDluznik.</returns>
        private static LimitDluznik GetPlatnyByIdZajisteniAndIdLimituAndIdPartneraAndIdProcesu(DBLib db_dravidor, long idZajisteni, long idLimitu, long idPartnera, long idProcesu, DateTime aktualniDatum, string codeLanguage)
        {
            SqlWhereBuilder w = new SqlWhereBuilder();
            string zajisteniId = MembersOf<LimitDluznik>.GetName(r => r.ZajisteniId);
            string limitId = MembersOf<LimitDluznik>.GetName(r => r.IdLimitu);
            string platnostOd = MembersOf<LimitDluznik>.GetName(b => b.PlatnostOd);
            string procesId = MembersOf<LimitDluznik>.GetName(b => b.IdProcesu);

            string zajisteniIdCol = DataHelper.GetColumnName_By_PropertyName<LimitDluznik>(zajisteniId);
            string limitIdCol = DataHelper.GetColumnName_By_PropertyName<LimitDluznik>(limitId);
            string platnostOdCol = DataHelper.GetColumnName_By_PropertyName<LimitDluznik>(platnostOd);
            string procesIdCol = DataHelper.GetColumnName_By_PropertyName<LimitDluznik>(procesId);

            w.Append(zajisteniIdCol, idZajisteni);
            w.Append(limitIdCol, idLimitu);
            w.Append(procesIdCol, idProcesu);
            // Rows starting in the future are excluded. When several match, the first row in the
            // returned order is used and no end date is checked.
            w.Append(platnostOdCol, "<=", aktualniDatum);
            List<LimitDluznik> seznam = new List<LimitDluznik>(ZajisteniBll.GetList<LimitDluznik>(db_dravidor, w.ToString(), null, codeLanguage));

            if (seznam.Count > 0)
            {
                return seznam[0];
            }

            return null;
        }

        /// <summary>
        /// Vrací cachovaný custom objekt.
        /// </summary>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idLimitDluznik">id limitu pro které se má uložit info</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns>Vrací konkrétní LimitDluznik.</returns>
        private static LimitDluznik GetLimitDluznikById(DBLib db_dravidor, long idLimitDluznik, string codeLanguage)
        {
            // Ids that are not positive return null without a query.
            if (idLimitDluznik <= 0)
            {
                return null;
            }

            SqlWhereBuilder w = new SqlWhereBuilder();
            w.Append("ID_LIM_DLUZ", idLimitDluznik);

            return ZajisteniBll.GetList<LimitDluznik>(db_dravidor, w.ToString(), null, codeLanguage).FirstOrDefault();
        }

        /// <summary>
        /// Vrací cachovaný custom objekt.
        /// </summary>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idLimit">id limitu pro které se má uložit info</param>
        /// <param name="idZajisteni">id zajisteni pro které se má uložit info</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns>Vrací konkrétní LimitDluznik.</returns>
        private static LimitDluznik GetLimitDluznikByIdLimitAndIdZajisteni(DBLib db_dravidor, long idLimit, long idZajisteni, string codeLanguage)
        {
            if (idLimit <= 0)
            {
                return null;
            }

            SqlWhereBuilder w = new SqlWhereBuilder();
            w.Append("LIMIT_ID", idLimit);
            w.Append("ZAJISTENI_ID", idZajisteni);

            // If several rows link the same limit and collateral, the first one in the returned
            // order is used.
            return ZajisteniBll.GetList<LimitDluznik>(db_dravidor, w.ToString(), null, codeLanguage).FirstOrDefault();
        }
        #endregion


        /// <summary>
        /// Propojí zajištění', s informací o limitu k tomuto dlužníků a dluhem tohoto dlužníka vůči bance
        /// </summary>
        /// <param name="db_KZ">DB KZ</param>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idProcesu">id procesu pro které se má uložit info</param>
        /// <param name="kodProcesu">kod procesu pro které se má uložit info</param>
        /// <param name="idUzivatel">id přihlášeného uživatele</param>
        /// <param name="uloha">zda jde o editaci mezd</param>
        /// <param name="zajisteniLimityDluznici">seznam několika objektů 'zajišťení' a 'limity dlužníky'</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns>Vrací seznam id zajištění', která potřebná k vrácení staré verze v případě chyby při ukládaní.</returns>
        public static CollLimitsRetVal SetCollLimits(DBLib_Wrapper db_KZ, DBLib db_dravidor, long idProcesu, string kodProcesu, long idUzivatel, Ciselnik.Ciselnik_Uloha.Uloha uloha, List<CollLimitsZajisteniLimityDluznici> zajisteniLimityDluznici, string codeLanguage)
        {
            List<long> seznamAktualnichIdZajisteni = new List<long>(); // jen kontrolni seznam

            DateTime now = DateTime.Now;

            foreach (long idZajisteni in zajisteniLimityDluznici.Select(f => f.IdZajisteni))
            {
                // The caller's id is first resolved to the current version, so the input may hold
                // an older id. The input entry is then looked up by the id as passed in.
                Zajisteni zajisteni = ZajisteniBll.GetZajisteniByIdZajisteni(db_dravidor, db_KZ, ZajisteniBll.GetActualId(db_KZ.DBLib, idZajisteni), codeLanguage);

                // The first collateral not locked by this user for this task stops the call with
                // "ERROR". Collaterals before it have already been saved as new versions, and the
                // returned lists are not filled.
                if (! ZajisteniBll.IsLockedFor(zajisteni, idUzivatel, uloha))
                {
                    return new CollLimitsRetVal() { ReturnValue = "ERROR" };
                }

                // SingleOrDefault throws if one collateral appears twice in the input.
                List<LimitDluznik> limityDluznici = zajisteniLimityDluznici.Where(zld => zld.IdZajisteni == idZajisteni).Select(zld => zld.LimityDluznici).SingleOrDefault().ToList();

                foreach (LimitDluznik limitDluznik in limityDluznici)
                {
                    // The limit is looked up in the current version by ESS limit id. Only when it
                    // is missing is a new one created, linked to its history by ESS UID and the
                    // collateral code.
                    BaselII.Limit limit = BaselII.Limit.GetForEssLimitId(limitDluznik.LimitIdEss, zajisteni.Id, db_KZ.DBLib);

                    if (limit == null)
                    {
                        long? historyLimitId = BaselII.Limit.GetLastForEssLimitUid(limitDluznik.LimitUidEss, zajisteni.KodZajisteni, db_KZ.DBLib);

                        limit = new BaselII.Limit(zajisteni.Id, limitDluznik.LimitIdEss, limitDluznik.LimitUidEss, limitDluznik.SublimitIdEss, limitDluznik.SublimitUidEss);
                        limit.Nazev = limitDluznik.LimitNazevProduktu;
                        limit.Castka = limitDluznik.Castka;
                        limit.Maturita = limitDluznik.Maturita;
                        limit.CsFolderCode = limitDluznik.KodProcesu;
                        limit.EssFolderCode = limitDluznik.EssFolderCode;
                        limit.MenaId = BaselII.Limit.GetMena(limitDluznik.MenaKod, db_KZ.DBLib);
                        if (historyLimitId.HasValue)
                        {
                            limit.HistoryLimitId = historyLimitId;
                        }

                        limit.Save("@SetCollLimits@");
                        if (historyLimitId.HasValue)
                        {
                            BaselII.OtazkaLimit.CopyAnswers(historyLimitId.Value, limit.IdLimit, zajisteni.Id, db_KZ.DBLib);
                            BaselII.Limit oldLimit = BaselII.Limit.GetForId(historyLimitId.Value);
                            // The old limit and its LimitDluznik row end one second before now, so
                            // they do not overlap with the new row in a query at now.
                            if (oldLimit.ZajisteniId == zajisteni.Id)
                            {
                                // update planty jen v ramci dane vizualni verze zajisteni - ostatni verze zunehodnotil jiz predchozi ESS update
                                oldLimit.PlatnostDo = now.AddSeconds(-1);
                                oldLimit.Save("@SetCollLimits@");
                            }
                            //LimitDluznik
                            LimitDluznik ld = GetLimitDluznikByIdLimitAndIdZajisteni(db_KZ.DBLib, historyLimitId.Value, zajisteni.Id, codeLanguage);
                            if (ld != null)
                            {
                                ld.PlatnostDo = now.AddSeconds(-1);
                                ld.Save(idUzivatel);
                            }
                        }
                    }

                    LimitDluznik limitDluznikNew = ObjectFactory.Get<LimitDluznik>(db_dravidor, db_KZ, codeLanguage);

                    Copy(limitDluznik, ref limitDluznikNew);

                    // EUR values are always recalculated from CZK at the current rate. Any EUR
                    // value copied from the input is overwritten, unless the CZK value is null.
                    if (limitDluznikNew.HodnotaCZK != null)
                    {
                        limitDluznikNew.HodnotaEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, limitDluznikNew.HodnotaCZK.Value, System.DateTime.Now));
                    }

                    if (limitDluznikNew.HrlCzk != null)
                    {
                        limitDluznikNew.HrlEur = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, limitDluznikNew.HrlCzk.Value, System.DateTime.Now));
                    }

                    // The row is only linked to a BaselII limit when one was found or created. By
                    // this point limit is never null, because a missing one is created above.
                    if (limit != null)
                    {
                        limitDluznikNew.LimitId = limit.IdLimit;
                    }

                    limitDluznikNew.Save(idUzivatel);
                }

                // zajdi suma HrlCZK a přepiš ji do zajištění
                List<LimitDluznik> limityDlusniciNow = zajisteni.DejLimityADluzniky(zajisteni.Id, now, codeLanguage);
                // Sum over nullable values skips nulls, and no valid rows give zero.
                if (!Object.ReferenceEquals(limityDlusniciNow, null))
                {
                    zajisteni.HrlCZK = limityDlusniciNow.Sum(ld => ld.HrlCzk);
                }
                // With nullable arithmetic, ArvCZK becomes null if either NcvCZK or HrlCZK is
                // null, and then no EUR value is computed.
                zajisteni.ArvCZK = zajisteni.NcvCZK - zajisteni.HrlCZK;

                if (zajisteni.HrlCZK.HasValue)
                {
                    zajisteni.HrlEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, zajisteni.HrlCZK.Value, System.DateTime.Now));
                }
                if (zajisteni.ArvCZK.HasValue)
                {
                    zajisteni.ArvEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, zajisteni.ArvCZK.Value, System.DateTime.Now));
                }

                // Missing currency ids default to 1 so that Update receives a full set.
                if (!zajisteni.ArvMenaId.HasValue)
                {
                    zajisteni.ArvMenaId = 1;
                }

                if (!zajisteni.HrlMenaId.HasValue)
                {
                    zajisteni.HrlMenaId = 1;
                }

                if (!zajisteni.NcvMenaId.HasValue)
                {
                    zajisteni.NcvMenaId = 1;
                }

                // Update returns the new version's id, or null on failure. A null stops the loop,
                // and earlier collaterals stay updated.
                long? idAktualni = ZajisteniBll.Update(db_dravidor, db_KZ, zajisteni, idUzivatel, uloha, codeLanguage);
                if (idAktualni.HasValue)
                {
                    seznamAktualnichIdZajisteni.Add(idAktualni.Value);
                }
                else
                {
                    return new CollLimitsRetVal() { ReturnValue = "ERROR" };
                }


            }


            // seznamPuvodnichIdZajisteni holds the ids as passed in, not the resolved current ids.
            // Callers pair it with the new ids to restore the old version after an error.
            return new CollLimitsRetVal()
            {
                seznamPuvodnichIdZajisteni = new List<long>(zajisteniLimityDluznici.Select(f => f.IdZajisteni)),
                seznamAktualnichIdZajisteni = seznamAktualnichIdZajisteni
            };
        }

        /// <summary>
        /// Vymaže zajištění', s informací o limitu k tomuto dlužníků a dluhem tohoto dlužníka vůči bance
        /// </summary>
        /// <param name="db_KZ">DB KZ</param>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idUzivatel">id přihlášeného uživatele</param>
        /// <param name="uloha">zda jde o editaci mezd</param>
        /// <param name="zajisteniLimityDluznici">seznam několika objektů 'zajišťení' a 'limity dlužníky'</param>
        /// <param name="codeLanguage">Jazyk pro ciselníková pole.</param>
        /// <returns>Vrací seznam id zajištění', která potřebná k vrácení staré verze v případě chyby při ukládaní.</returns>
        public static CollLimitsRetVal DelCollLimits(DBLib_Wrapper db_KZ, cz.belletix.db.DBLib db_dravidor, long idUzivatel, Ciselnik.Ciselnik_Uloha.Uloha uloha, List<CollLimitsZajisteniLimityDluzniciSimple> zajisteniLimityDluznici, string codeLanguage)
        {
            List<long> seznamAktualnichIdZajisteni = new List<long>(); // jen kontrolni seznam

            DateTime now = DateTime.Now;

            foreach (long idZajisteni in zajisteniLimityDluznici.Select(f => f.IdZajisteni))
            {
                Zajisteni zajisteni = ZajisteniBll.GetZajisteniByIdZajisteni(db_dravidor, db_KZ, ZajisteniBll.GetActualId(db_KZ.DBLib, idZajisteni), codeLanguage);

                if (!ZajisteniBll.IsLockedFor(zajisteni, idUzivatel, uloha))
                {
                    return new CollLimitsRetVal() { ReturnValue = "ERROR Pokud nejsou všechna zajištění uzamčena vrátíme chybu" };
                }

                // The entry is looked up by the id as passed in, which may be an older version's.
                List<long> seznamLimituDluzniku = zajisteniLimityDluznici.Where(x => x.IdZajisteni == idZajisteni).Select(x => x.LimityDluznici).SingleOrDefault();

                foreach (long limityDluzniciId in seznamLimituDluzniku)
                {
                    LimitDluznik limitDluznik = GetLimitDluznikById(db_KZ.DBLib, limityDluzniciId, codeLanguage);
                    // Unknown or non-positive ids are skipped without an error.
                    if (limitDluznik != null)
                    {
                        // Removal only ends validity at now, so the row stays in history. The HRL
                        // sum below looks one second ahead, past PLATNOST_DO = now.
                        limitDluznik.PlatnostDo = now;
                        if (limitDluznik.HodnotaCZK != null)
                        {
                            limitDluznik.HodnotaEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, limitDluznik.HodnotaCZK.Value, System.DateTime.Now));
                        }

                        if (limitDluznik.HrlCzk != null)
                        {
                            limitDluznik.HrlEur = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, limitDluznik.HrlCzk.Value, System.DateTime.Now));
                        }

                        limitDluznik.Save(idUzivatel);
                    }
                }

                // zajdi suma HrlCZK a přepiš ji do zajištění
                List<LimitDluznik> limityDlusniciNow = zajisteni.DejLimityADluzniky(zajisteni.Id, now.AddSeconds(1), codeLanguage);
                if (!Object.ReferenceEquals(limityDlusniciNow, null))
                {
                    zajisteni.HrlCZK = limityDlusniciNow.Sum(ld => ld.HrlCzk);
                }
                zajisteni.ArvCZK = zajisteni.NcvCZK - zajisteni.HrlCZK;

                if (zajisteni.HrlCZK.HasValue)
                {
                    zajisteni.HrlEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, zajisteni.HrlCZK.Value, System.DateTime.Now));
                }
                if (zajisteni.ArvCZK.HasValue)
                {
                    zajisteni.ArvEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, zajisteni.ArvCZK.Value, System.DateTime.Now));
                }

                if (!zajisteni.ArvMenaId.HasValue)
                {
                    zajisteni.ArvMenaId = 1;
                }

                if (!zajisteni.HrlMenaId.HasValue)
                {
                    zajisteni.HrlMenaId = 1;
                }

                if (!zajisteni.NcvMenaId.HasValue)
                {
                    zajisteni.NcvMenaId = 1;
                }

                long? idAktualni = ZajisteniBll.Update(db_dravidor, db_KZ, zajisteni, idUzivatel, uloha, codeLanguage);
                if (idAktualni.HasValue)
                {
                    seznamAktualnichIdZajisteni.Add(idAktualni.Value);
                }
                else
                {
                    return new CollLimitsRetVal() { ReturnValue = "ERROR nepodařilo se vytvořit novou verzi zajištění" };
                }


            }


            return new CollLimitsRetVal()
            {
                seznamPuvodnichIdZajisteni = new List<long>(zajisteniLimityDluznici.Select(f => f.IdZajisteni)),
                seznamAktualnichIdZajisteni = seznamAktualnichIdZajisteni
            };
        }

        /// <summary>
        /// Vloží limity dlužníky přímo do databáze řádně uzamčeného zajištění a tím přeskakuje ukládací proces
        /// - dlužní limity
        /// - vypočíta zajištění
        /// - následně provede uzamčení zajištění a vytvoření nové verze. 
        /// Je nutné omezit tuto funkci pouze na volání jobem pro ještě neschválená zajištění.
        /// 
        /// Ukázka formátu zajisteniLimityDluznici:
        /// List of
        ///     zajisteni
        ///         Zajisteni objekt
        ///     LimityDluznici
        ///         LimitDluznik objekt
        /// 
        /// kde limit obsahuje .SublimitUidEss pokud jde o sublimit a .Castka má hodnotu
        /// </summary>
        /// <param name="db_KZ">DB KZ</param>
        /// <param name="db_dravidor">DB DRAVIDOR</param>
        /// <param name="idUzivatel">id přihlášeného uživatele</param>
        /// <param name="seznamIdZajisteni">seznam id zajištění, které se bude vytvářet</param>
        /// <param name="zajisteniLimityDluznici_kodebrani">seznam několika objektů 'zajišťení' a 'limity dlužníky' od kterých se odeberou limity</param>
        /// <param name="zajisteniLimityDluznici_kpridani">seznam několika objektů 'zajišťení' a 'limity dlužníky' ke kterým se přidají limity</param>
        public static void ZapisLimituDluznikuZESS(cz.belletix.db.DBLib db_KZ, DBLib db_dravidor, long idUzivatel, List<long> seznamIdZajisteni, List<CollLimitsZajisteniLimityDluzniciSimple> zajisteniLimityDluznici_kodebrani, List<CollLimitsZajisteniLimityDluznici> zajisteniLimityDluznici_kpridani, Dictionary<long, string> aDrawingLimits, string codeLanguage)
        {
            try
            {
                // vse proti remote riskuje timeout databazoveho spojeni
                db_KZ.BeginTransaction();

                DateTime now = DateTime.Now;

                // Duplicate ids are processed once. Each one goes through check, new version,
                // close, add, recalculation and a second new version, in that order.
                foreach (long idZajisteni in seznamIdZajisteni.Distinct())
                {
                    // osenim ze jde o aktualni
                    long idZajisteni_aktualni = ZajisteniBll.GetActualId(db_KZ, idZajisteni);
                    // The job may only write into the newest version. An id that already has a
                    // successor aborts the whole batch rather than being redirected to that
                    // successor.
                    if (idZajisteni_aktualni != idZajisteni)
                        throw new Exception(string.Format("Pro zajisteni (id={0}) existuje novější verze  (id={1})", idZajisteni, idZajisteni_aktualni));

                    // tohle by nemelo nastat protoze jobem spoustezajisteni v meznim stavu (rozpracovane nebo overene)
                    cz.belletix.db.ParameterCollection p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("ID", idZajisteni_aktualni);
                    string stav = db_KZ.GetResult(@"SELECT C.CIS_KOD FROM ZAJISTENI Z JOIN CISELNIK C ON C.CIS_ID = Z.STAV_ZAJISTENI WHERE Z.ID_ZAJISTENI = @ID", p);
                    // Only states "A" and "O" are accepted, and any other state throws. State "A"
                    // is switched straight to 1194 and has its update start date cleared, without
                    // going through the normal lock, but only if no user holds AKTUALIZUJE.
                    if (stav == "A")
                    {
                        // skryty update stavu kvuli uzamceni sablony - u neschvalenych je mozno predpokladat ze zadna akce nebyla provedena - preskocime uzamceni na aktualizaci
                        p = new cz.belletix.db.ParameterCollection(db_KZ);
                        p.AddLong("ID", idZajisteni_aktualni);
                        long iduser_no = db_KZ.GetLongResult(@"SELECT Z.AKTUALIZUJE FROM ZAJISTENI Z WHERE Z.ID_ZAJISTENI = @ID", p);
                        // A positive AKTUALIZUJE means a user is editing this collateral. The job
                        // then refuses and rolls back instead of overwriting that user's work.
                        if (iduser_no > 0)
                            throw new Exception(string.Format("Zajištění (id={0}) je uzamčeno uživatelem s id={1}", idZajisteni_aktualni, iduser_no));

                        p = new cz.belletix.db.ParameterCollection(db_KZ);
                        p.AddLong("ID", idZajisteni_aktualni);
                        p.AddLong("IDSTAV", 1194L);
                        db_KZ.ExecuteNonQuery(@"UPDATE ZAJISTENI SET STAV_ZAJISTENI = @IDSTAV, DATUM_ZACATKU_AKTUALIZACE = NULL WHERE ID_ZAJISTENI = @ID", p);
                    }
                    else if (stav != "O")
                    {
                        throw new Exception("Zajisteni neni rozpracovane ani overene, idZajisteni=" + idZajisteni_aktualni);
                    }

                    // probehne nove verze
                    p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("aIdZajisteni", idZajisteni_aktualni);
                    p.AddLong("aIdUser", idUzivatel);
                    p.AddLong("aIdUloha", (long)Ciselnik_Uloha.Uloha.None);
                    DbParameter pidnew = p.Add("aIdNewVersion", long.MinValue);
                    pidnew.Direction = ParameterDirection.Output;
                    // NovaVerze returns the id of the new version through the output parameter.
                    // Every later step writes to that id, while the lookups in the input lists
                    // still use the original idZajisteni.
                    db_KZ.ExecuteProcedure("Zajisteni_pkg.NovaVerze", p);
                    idZajisteni_aktualni = Convert.ToInt64(pidnew.Value);

                    // 2) odvazane limity se znepouzitelni k platnosti aby byly zneplatnezle v dalsi etape
                    if (zajisteniLimityDluznici_kodebrani != null && zajisteniLimityDluznici_kodebrani.Count > 0)
                    {
                        // Rows to remove are matched by ID_CLONED_FROM. The ids passed in belong
                        // to the version before NovaVerze, and this closes their copies in the new
                        // version. SingleOrDefault throws if the list holds the same collateral
                        // twice.
                        List<long> limityDluzniciOdebrani = zajisteniLimityDluznici_kodebrani.Where(x => x.IdZajisteni == idZajisteni).Select(x => x.LimityDluznici).SingleOrDefault();
                        if (limityDluzniciOdebrani != null && limityDluzniciOdebrani.Count > 0)
                        {
                            foreach (long lidodebrani in limityDluzniciOdebrani)
                            {
                                p = new cz.belletix.db.ParameterCollection(db_KZ);
                                p.AddLong("ID", lidodebrani);
                                p.AddDateTime("NOW", now);
                                // These rows are closed at the same instant, now, that the HRL sum
                                // later excludes by looking one second ahead.
                                db_KZ.ExecuteNonQuery(@"UPDATE LIMITY_DLUZNICI SET PLATNOST_DO = @NOW WHERE ID_CLONED_FROM = @ID", p);
                            }
                        }
                    }

                    // 3) nove limity se znepouzitelni k platnosti pokud odpovidaji tem v seznamu
                    if (zajisteniLimityDluznici_kpridani != null && zajisteniLimityDluznici_kpridani.Count > 0)
                    {
                        List<LimitDluznik> limityDluzniciPridani = zajisteniLimityDluznici_kpridani.Where(zld => zld.IdZajisteni == idZajisteni).Select(zld => zld.LimityDluznici).SingleOrDefault();
                        if (limityDluzniciPridani != null)
                        {
                            List<LimitDluznik> limityDluzniciPridaniRead = new List<LimitDluznik>(limityDluzniciPridani);
                            if (limityDluzniciPridaniRead != null && limityDluzniciPridaniRead.Count > 0)
                            {
                                // znepouzitelneni
                                foreach (LimitDluznik ld in limityDluzniciPridaniRead)
                                {
                                    // existujici tam kde se bude pridavat
                                    bool hassub = ld.SublimitUidEss != null;
                                    // A sublimit is recognised only by SublimitUidEss being set.
                                    // In that case it is looked up by SublimitIdEss, whose .Value
                                    // throws if the UID is set but the id is not.
                                    BaselII.Limit limit = !hassub ? BaselII.Limit.GetForEssLimitId(ld.LimitIdEss, idZajisteni_aktualni, db_KZ) : BaselII.Limit.GetForEssSublimitId(ld.SublimitIdEss.Value, idZajisteni_aktualni, db_KZ);
                                    // An existing limit for the same ESS limit or sublimit in the
                                    // new version is closed together with its LimitDluznik row
                                    // before the incoming one is written, so only one valid row
                                    // per limit stays.
                                    if (limit != null)
                                    {
                                        // znepouzitelneni s consistenci...(propoj tabulky stejnym id v sub i v normalnim limitu)
                                        LimitDluznik existingVictim = GetLimitDluznikByIdLimitAndIdZajisteni(db_KZ, limit.IdLimit, idZajisteni_aktualni, codeLanguage);
                                        if (existingVictim != null)
                                        {
                                            p = new cz.belletix.db.ParameterCollection(db_KZ);
                                            p.AddLong("ID", existingVictim.Id);
                                            p.AddDateTime("NOW", now);
                                            db_KZ.ExecuteNonQuery(@"UPDATE LIMITY_DLUZNICI SET PLATNOST_DO = @NOW WHERE ID_LIM_DLUZ = @ID", p);
                                        }
                                        limit.PlatnostDo = System.DateTime.Now;
                                        limit.Save("@SetCollLimits@", db_KZ);
                                    }

                                    // This repeats the lookup after the close above. If a limit
                                    // was found there, it is found again here, reused, and no
                                    // history limit is linked.
                                    BaselII.Limit newLimit = hassub ? BaselII.Limit.GetForEssSublimitId(ld.SublimitIdEss.Value, idZajisteni_aktualni, db_KZ) : BaselII.Limit.GetForEssLimitId(ld.LimitIdEss, idZajisteni_aktualni, db_KZ);
                                    if (newLimit == null)
                                    {
                                        // limit neexistuje
                                        long? historyLimitId = hassub ? BaselII.Limit.GetLastForEssSublimitUid(ld.SublimitUidEss.Value, idZajisteni_aktualni, db_KZ) : BaselII.Limit.GetLastForEssLimitUid(ld.LimitUidEss, idZajisteni_aktualni, db_KZ);
                                        // nove vytvorit
                                        if (hassub)
                                        {
                                            newLimit = new BaselII.Limit(idZajisteni_aktualni, ld.LimitIdEss, ld.LimitUidEss, ld.SublimitIdEss, ld.SublimitUidEss);
                                        }
                                        else
                                        {
                                            newLimit = new BaselII.Limit(idZajisteni_aktualni, ld.LimitIdEss, ld.LimitUidEss);
                                        }
                                        newLimit.Nazev = ld.LimitNazevProduktu;
                                        newLimit.Castka = ld.Castka;
                                        newLimit.Maturita = ld.Maturita;
                                        newLimit.CsFolderCode = ld.KodProcesu;
                                        newLimit.EssFolderCode = ld.EssFolderCode;
                                        newLimit.MenaId = BaselII.Limit.GetMena(ld.MenaKod, db_KZ);
                                        if (historyLimitId.HasValue)
                                        {
                                            newLimit.HistoryLimitId = historyLimitId;
                                        }
                                        newLimit.Save("@SetCollLimits@", db_KZ);
                                        if (historyLimitId.HasValue)
                                        {
                                            BaselII.OtazkaLimit.CopyAnswers(historyLimitId.Value, newLimit.IdLimit, idZajisteni_aktualni, db_KZ);
                                            BaselII.Limit oldLimit = BaselII.Limit.GetForId(db_KZ, historyLimitId.Value);
                                            // The old limit is closed one second before now, and
                                            // only if it belongs to this same collateral version.
                                            // Limits of other versions were already closed by an
                                            // earlier ESS update.
                                            if (oldLimit.ZajisteniId == idZajisteni_aktualni)
                                            {
                                                // update planty jen v ramci dane vizualni verze zajisteni - ostatni verze zunehodnotil jiz predchozi ESS update
                                                oldLimit.PlatnostDo = now.AddSeconds(-1);
                                                oldLimit.Save("@SetCollLimits@", db_KZ);
                                            }
                                            //LimitDluznik
                                            LimitDluznik ld2 = GetLimitDluznikByIdLimitAndIdZajisteni(db_KZ, historyLimitId.Value, idZajisteni_aktualni, codeLanguage);
                                            if (ld2 != null)
                                            {
                                                // znepouzitelneni s consistenci...(propoj tabulky stejnym id v sub i v normalnim limitu)
                                                p = new cz.belletix.db.ParameterCollection(db_KZ);
                                                p.AddLong("ID", ld2.Id);
                                                p.AddDateTime("NOW", now);
                                                db_KZ.ExecuteNonQuery(@"UPDATE LIMITY_DLUZNICI SET PLATNOST_DO = @NOW WHERE ID_LIM_DLUZ = @ID", p);
                                            }
                                        }
                                    }

                                    // s aktualizaci cizich klicu a bez objektu (kvuli konverzim)
                                    if (ld.HodnotaCZK != null)
                                    {
                                        ld.HodnotaEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, ld.HodnotaCZK.Value, System.DateTime.Now));
                                    }

                                    if (ld.HrlCzk != null)
                                    {
                                        ld.HrlEur = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, ld.HrlCzk.Value, System.DateTime.Now));
                                    }

                                    if (newLimit != null)
                                    {
                                        ld.LimitId = newLimit.IdLimit;
                                    }

                                    // The incoming row object is saved directly and re-pointed to
                                    // the new version and limit, instead of being copied like in
                                    // SetCollLimits.
                                    ld.ZajisteniId = idZajisteni_aktualni;

                                    ld.Save(idUzivatel, db_KZ);
                                }
                            }
                        }
                    }

                    // 4) v zajisteni se aktualizuji informace o hrl a arv a nasleduje odemceni pod konec dalsi verze
                    DataTable tZAJISTENI = new DataTable();
                    p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("ID", idZajisteni_aktualni);
                    p.AddDateTime("NOW", System.DateTime.Now.AddSeconds(1));
                    // The sum is taken one second ahead of now, so rows closed in this run with
                    // PLATNOST_DO = now drop out of the BETWEEN, and rows valid from now still
                    // count. NVL turns an empty set into 0. For example, two valid rows of 300 and
                    // 200 give SUM_HRL 500, and none give 0.
                    db_KZ.FillDataTable(tZAJISTENI, @"SELECT (SELECT NVL(SUM(HRL_CZK),0) FROM LIMITY_DLUZNICI WHERE ZAJISTENI_ID = @ID AND @NOW BETWEEN PLATNOST_OD AND PLATNOST_DO) AS SUM_HRL, 
												NVL(HRL_CZK, 0) HRL_CZK, NVL(HRL_EUR, 0) HRL_EUR, NVL(NCV_CZK, 0) NCV_CZK, NVL(ARV_CZK, 0) ARV_CZK, NVL(ARV_EUR, 0) ARV_EUR, ARV_MENA, HRL_MENA, NCV_MENA FROM ZAJISTENI WHERE ID_ZAJISTENI = @ID", p);
                    System.Data.DataRow rZAJISTENI = tZAJISTENI.Rows[0];

                    string vypocetinfo = "";
                    decimal newHRL_CZK = Convert.ToDecimal(rZAJISTENI["SUM_HRL"]);
                    // ARV is NCV minus the summed HRL, so it can be negative. For example, NCV
                    // 1000 and SUM_HRL 1200 give -200, which is stored as it is.
                    decimal newARV_CZK = Convert.ToDecimal(rZAJISTENI["NCV_CZK"]) - newHRL_CZK;
                    decimal newHRL_EUR = decimal.Round(NORSATIX.Isor.Common.Lists.CurrencyRate.GetCZKInEUR(db_dravidor, newHRL_CZK, System.DateTime.Now));
                    decimal newARV_EUR = decimal.Round(NORSATIX.Isor.Common.Lists.CurrencyRate.GetCZKInEUR(db_dravidor, newARV_CZK, System.DateTime.Now));
                    long ARVM = ((rZAJISTENI["ARV_MENA"] == DBNull.Value) ? (long)Ciselnik_Mena.Mena.CZK : Convert.ToInt64(rZAJISTENI["ARV_MENA"]));
                    long HRLM = ((rZAJISTENI["HRL_MENA"] == DBNull.Value) ? (long)Ciselnik_Mena.Mena.CZK : Convert.ToInt64(rZAJISTENI["HRL_MENA"]));
                    long NCVM = ((rZAJISTENI["NCV_MENA"] == DBNull.Value) ? (long)Ciselnik_Mena.Mena.CZK : Convert.ToInt64(rZAJISTENI["NCV_MENA"]));
                    // Only the values that change are appended to the history text, each as "old
                    // => new". If nothing changes, HIST is empty and HISTORIE_POPIS_ZMEN is left
                    // as it was.
                    if (Convert.ToDecimal(rZAJISTENI["HRL_CZK"]) != newHRL_CZK)
                        vypocetinfo += System.Environment.NewLine + "HrlCZK : " + rZAJISTENI["HRL_CZK"] + " => " + newHRL_CZK;
                    if (Convert.ToDecimal(rZAJISTENI["HRL_EUR"]) != newHRL_EUR)
                        vypocetinfo += System.Environment.NewLine + "HrlEUR : " + rZAJISTENI["HRL_EUR"] + " => " + newHRL_EUR;
                    if (Convert.ToDecimal(rZAJISTENI["ARV_CZK"]) != newARV_CZK)
                        vypocetinfo += System.Environment.NewLine + "ArvCZK : " + rZAJISTENI["ARV_CZK"] + " => " + newARV_CZK;
                    if (Convert.ToDecimal(rZAJISTENI["ARV_EUR"]) != newARV_EUR)
                        vypocetinfo += System.Environment.NewLine + "ArvEUR : " + rZAJISTENI["ARV_EUR"] + " => " + newARV_EUR;

                    p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("ID", idZajisteni_aktualni);
                    p.AddDecimal("HC", newHRL_CZK);
                    p.AddDecimal("HE", newHRL_EUR);
                    p.AddDecimal("AC", newARV_CZK);
                    p.AddDecimal("AE", newARV_EUR);
                    p.AddLong("AM", ARVM);
                    p.AddLong("HM", HRLM);
                    p.AddLong("NM", NCVM);
                    p.AddString("HIST", vypocetinfo);
                    // The currency columns are written back with CZK as the default. This keeps
                    // ARV_MENA, HRL_MENA and NCV_MENA non-null after the job, matching what
                    // SetCollLimits does in memory.
                    db_KZ.ExecuteNonQuery(@"UPDATE ZAJISTENI SET HRL_CZK = @HC, HRL_EUR = @HE, ARV_CZK = @AC, ARV_EUR = @AE, ARV_MENA = @AM, HRL_MENA = @HM, NCV_MENA = @NM, 
													HISTORIE_POPIS_ZMEN = HISTORIE_POPIS_ZMEN || @HIST WHERE ID_ZAJISTENI = @ID", p);

                    // 5) uzavreni - vraceni do verifikace
                    p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("ID", idZajisteni_aktualni);

                    // DRAWING_LIMIT
                    if (!aDrawingLimits.ContainsKey(idZajisteni) || String.IsNullOrEmpty(aDrawingLimits[idZajisteni]))
                    {
                        p.Add("DRL", DBNull.Value);
                    }
                    else
                    {
                        p.AddString("DRL", aDrawingLimits[idZajisteni] == "Y" ? "1" : "0");
                    }
                    db_KZ.ExecuteNonQuery(@"UPDATE ZAJISTENI SET DRAWING_LIMIT = @DRL WHERE ID_ZAJISTENI = @ID", p);

                    p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("ID", idZajisteni_aktualni);
                    p.AddLong("IDSTAV", 1194L);
                    db_KZ.ExecuteNonQuery(@"UPDATE ZAJISTENI SET STAV_ZAJISTENI = @IDSTAV, DATUM_ZACATKU_AKTUALIZACE = NULL WHERE ID_ZAJISTENI = @ID", p);

                    // probehne dalsi nove verze
                    p = new cz.belletix.db.ParameterCollection(db_KZ);
                    p.AddLong("aIdZajisteni", idZajisteni_aktualni);
                    p.AddLong("aIdUser", idUzivatel);
                    p.AddLong("aIdUloha", DBNull.Value);
                    pidnew = p.Add("aIdNewVersion", long.MinValue);
                    pidnew.Direction = ParameterDirection.Output;
                    db_KZ.ExecuteProcedure("Zajisteni_pkg.NovaVerze", p);
                    idZajisteni_aktualni = Convert.ToInt64(pidnew.Value);

                }


                db_KZ.CommitTransaction();
            }
            catch (System.Exception e)
            {
                db_KZ.RollbackTransaction();
                // The original exception is kept as the inner exception after the rollback, and
                // its message is reused.
                throw new System.Exception(e.Message, e);
            }


        }


        #region "Copy"
        /// <summary>
        /// The row id, LimitId, IdLimitu-related ESS fields and EssFolderCode are not copied. The
        /// target is a fresh object saved as a new row.
        /// </summary>
        private static void Copy(LimitDluznik oldItem, ref LimitDluznik newItem)
        {

            newItem.IdLimitu = oldItem.IdLimitu;
            newItem.IdPartner = oldItem.IdPartner;
            newItem.IdPlace = oldItem.IdPlace;
            newItem.IdProcesu = oldItem.IdProcesu;
            newItem.KodProcesu = oldItem.KodProcesu;
            newItem.LimitIdProduktu = oldItem.LimitIdProduktu;
            newItem.LimitNazevProduktu = oldItem.LimitNazevProduktu;
            newItem.PlatnostDo = oldItem.PlatnostDo;
            newItem.PlatnostOd = oldItem.PlatnostOd;
            newItem.StavLimitu = oldItem.StavLimitu;
            newItem.ZajisteniId = oldItem.ZajisteniId;
            newItem.HodnotaCZK = oldItem.HodnotaCZK;
            newItem.HodnotaEUR = oldItem.HodnotaEUR;
            newItem.HrlCzk = oldItem.HrlCzk;
            newItem.HrlEur = oldItem.HrlEur;
        }

        /// <summary>
        /// This compares the identity and the business fields, but not EUR values or ESS ids.
        /// Nullable fields compare as equal when both are null.
        /// </summary>
        private static bool IsEqual(LimitDluznik v1, LimitDluznik v2)
        {
            if (v1.Id != v2.Id)
            {
                return false;
            }

            if (v1.IdLimitu != v2.IdLimitu)
            {
                return false;
            }

            if (v1.IdPartner != v2.IdPartner)
            {
                return false;
            }

            if (v1.IdProcesu != v2.IdProcesu)
            {
                return false;
            }

            if (v1.ZajisteniId != v2.ZajisteniId)
            {
                return false;
            }

            if (v1.KodProcesu != v2.KodProcesu)
            {
                return false;
            }

            if (v1.LimitIdProduktu != v2.LimitIdProduktu)
            {
                return false;
            }

            if (v1.LimitNazevProduktu != v2.LimitNazevProduktu)
            {
                return false;
            }

            if (v1.PlatnostDo != v2.PlatnostDo)
            {
                return false;
            }

            if (v1.PlatnostOd != v2.PlatnostOd)
            {
                return false;
            }

            if (v1.StavLimitu != v2.StavLimitu)
            {
                return false;
            }

            if (v1.HodnotaCZK != v2.HodnotaCZK)
            {
                return false;
            }

            if (v1.HrlCzk != v2.HrlCzk)
            {
                return false;
            }

            return true;
        }
        #endregion

    }
}
