/*
 * Records a price check (Supervize) for a Zajisteni and copies its result back onto that record,
 * all inside one transaction. SetSupervize gets a wrapper from ObjectFactory, opens a transaction
 * and loads the Zajisteni. It checks that the record is locked for the user and task, and first
 * creates a new version if the record is not in the Rozpracovany state. It then updates or creates
 * the Supervize row for the given document and reads the newest supervision. From that supervision
 * it writes the price, discount and ARV columns onto the Zajisteni. Every supervision lookup
 * matches on KodZajisteni through a subquery, so all versions that share one code see the same
 * supervisions.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.Common.Lists;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using cz.belletix.db;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    /// <summary>
    /// Stateless helpers. SetSupervize uses the two private lookups, and the public readers give
    /// the same data to callers outside any transaction.
    /// </summary>
    public static class SupervizeBll
    {
        /// <summary>
        /// Returns a freshly created SetSupervizeRetVal. Every failure is reported as an exception,
        /// and the finally block rolls back whatever the transaction has done so far.
        /// </summary>
        public static SetSupervizeRetVal SetSupervize(DBLib db_dravidor, long idZajisteni, long idDokladu, string kodDokladu, DateTime datumOvereni,
                                               long idUzivatel, Ciselnik_Uloha.Uloha uloha, long obvyklaCena, long obvyklaCenaBudouci,
                                               long obvyklaCenaBudouciMin, string podminkyPlatnostiCeny, int vhodnostZastavy,
                                               long verzeKarty, int diskont, bool workout, string codeLanguage)
        {
            // return value
            var retVal = new SetSupervizeRetVal();

            // Declared outside the try so the finally block can reach it. It stays null if the
            // factory call throws, and the null check below covers that case.
            DBLib_Wrapper dbw = null;
            try
            {
                dbw = ObjectFactory.DbLibWrapper;

                dbw.BeginTransaction();
                // Work must not go on without a transaction, because the rollback in finally could
                // then undo nothing.
                if (!dbw.IsTransactionOpen)
                {
                    throw new Exception("SetSupervize - DBLib_Wrapper neotevřel transakci");
                }


                // load z
                var z = ObjectFactory.GetZajisteni(db_dravidor, dbw, idZajisteni, codeLanguage);
                // Without a loaded entity, neither the lock check nor the state check below has
                // any data to test.
                if (!z.IsLoaded) { throw new Exception(String.Format("SetSupervize - Nepovedlo se načíst entitu " + "Zajisteni" + " (Id={0})", idZajisteni)); }

                // s lockem je problem?
                if (!ZajisteniBll.IsLockedFor(z, idUzivatel, uloha))
                {
                    // The caller must already hold the lock for this exact user and task pair.
                    throw new Exception(String.Format("SetSupervize - Entita "
                                       + "Zajisteni" + " (Id={0}) není uzamčena pro daného uživatele (Id={1}) a úlohu ({2})", idZajisteni, idUzivatel, uloha));
                }


                #region check-out

                // ma jit o rozpracovane zajisteni?
                if (z.StavZajisteniId != (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)
                {
                    // pro ucely backtrackingu uchovam si jmeno stareho zajisteni
                    long jmenoStarehoZajisteni = z.Id;

                    // rozplanes z v novou verzi...
                    var novaVerzeZajisteni = ZajisteniBll.NovaVerze(db_dravidor, z.Id, idUzivatel, uloha, DateTime.Now);
                    // NovaVerze may return null, in which case the locks stay where they are and z
                    // keeps its old state. The state check that follows then throws. When a new
                    // version is returned, the old lock is released before the new one is taken,
                    // and z is reloaded last because locking changes LASTMODIFIED.
                    if (novaVerzeZajisteni != null)
                    {
                        // odemknout to stare z a ostatni dependencies...
                        ZajisteniBll.UnlockAll(dbw, db_dravidor, new List<long> { jmenoStarehoZajisteni }, idUzivatel, uloha);

                        // zaklepnout to nove z a ostatni dependencies
                        ZajisteniBll.LockAll(dbw, db_dravidor, new List<long> { (long)novaVerzeZajisteni }, idUzivatel, uloha);

                        // nova verze uspesne vytvorena (nactena az po zamceni, ktere meni LASTMODIFIED)
                        z = ObjectFactory.GetZajisteni(db_dravidor, dbw, (long)novaVerzeZajisteni, codeLanguage);
                    }

                    // Pokud stav stale neni rozpracovany - kvitnout to ...
                    if (z.StavZajisteniId != (int)Ciselnik_StavZajisteni.StavZajisteni.Rozpracovany)
                    {
                        // Reached when neither the loaded record nor a new version is in the
                        // Rozpracovany state, so nothing is ever written to a record in any other
                        // state.
                        throw new Exception(String.Format("SetSupervize - " +
                            "Zajištění (id={0}, kód='{1}') není ve stavu rozpracovaný", z.Id, z.KodZajisteni));
                    }

                }
                #endregion

                #region set-supervize

                // najdi supervizi ktera se prave provadi - podle dokladu
                // a uloz s ni aktualni informace
                var supe = GetSupervizeByIdZajisteniAndIdDokladu(db_dravidor, dbw, idZajisteni, idDokladu, codeLanguage);
                // An existing supervision for the same document, found anywhere in the code set,
                // is overwritten in place. Its ZajisteniId is left unchanged.
                if (supe != null)
                {
                    // ulozit informace do supervize
                    supe.DatumOvereni = datumOvereni;
                    supe.IdDokladu = idDokladu;
                    supe.IdUzivatele = idUzivatel;
                    supe.KodDokladu = kodDokladu;
                    supe.ObvyklaCena = obvyklaCena;
                    supe.ObvyklaCenaBudouci = obvyklaCenaBudouci;
                    supe.ObvyklaCenaBudouciMin = obvyklaCenaBudouciMin;
                    supe.PodminkyPlatnostiCeny = podminkyPlatnostiCeny;
                    supe.VhodnostZastavyId = vhodnostZastavy;
                    supe.VerzeKarty = verzeKarty;
                    supe.Diskont = diskont;
                }
                else
                {
                    // ulozit a navazat na zajisteni
                    supe = ObjectFactory.Get<Supervize>(db_dravidor, dbw, codeLanguage);
                    // A new supervision is bound to the idZajisteni that was passed in, which
                    // belongs to the same code set as any new version.
                    supe.DatumOvereni = datumOvereni;
                    supe.IdDokladu = idDokladu;
                    supe.ZajisteniId = idZajisteni;
                    supe.IdUzivatele = idUzivatel;
                    supe.KodDokladu = kodDokladu;
                    supe.ObvyklaCena = obvyklaCena;
                    supe.ObvyklaCenaBudouci = obvyklaCenaBudouci;
                    supe.ObvyklaCenaBudouciMin = obvyklaCenaBudouciMin;
                    supe.PodminkyPlatnostiCeny = podminkyPlatnostiCeny;
                    supe.VhodnostZastavyId = vhodnostZastavy;
                    supe.VerzeKarty = verzeKarty;
                    supe.Diskont = diskont;
                }

                // uloz supervizi
                ((ZakladniEntita)supe).Save((long)supe.IdUzivatele);

                #endregion

                #region update-zajisteni

                // aktualizovat informaci v zajisteni
                var currSup = DateTime.Now;
                // Picks the supervision with the highest VerzeKarty across the whole code set.
                // This may be a different row from the one just saved, if another row has a higher
                // card version.
                var lastsupe = GetNewestSupervizeByIdZajisteni(db_dravidor, dbw, idZajisteni, codeLanguage);


                // typ trziho vypoctu je povinny takze priradime default vypocet
                if (!z.NcvMenaId.HasValue)
                {
                    // The currency id must have a value before the update, so a missing one is set
                    // to CZK.
                    z.NcvMenaId = (int)Ciselnik_Mena.Mena.CZK;
                }

                // Takes the first of the three prices that is not null, or 0 if all are null. For
                // example, with ObvyklaCena null and ObvyklaCenaBudouci 500000, NcvCZK becomes
                // 500000.
                z.NcvCZK = (decimal)(lastsupe.ObvyklaCena ?? lastsupe.ObvyklaCenaBudouci ?? lastsupe.ObvyklaCenaBudouciMin ?? 0);
                if (z.NcvCZK != null)
                {
                    // Converts at the current time, and Decimal.Round with no digit count rounds
                    // to a whole number, with midpoints going to even.
                    z.NcvEUR = Decimal.Round(CurrencyRate.GetCZKInEUR(db_dravidor, (decimal)z.NcvCZK, currSup));
                }

                // nastavim diskont..
                z.Diskont = diskont;

                // Runs after Diskont and the NCV values are assigned, so the recalculation works
                // from the new inputs.
                z.PrepocitejPodleDiskontu();

                // Called after the discount recalculation, keeping the order of the derived
                // values.
                z.NastavARV();

                // nastav workout...
                z.Workout = workout;

                // The lock is released on the entity before the raw update, and this update writes
                // the lock-related columns in the list below.
                if (!z.SetUnlocked(idUzivatel, uloha))
                {
                    throw new Exception(String.Format("SetSupervize - Nepovedlo se odemknout zajištění. Chyba:{0}", z.ErrorInfo));
                }
                // Writes only the listed columns. A return value of 0 is treated as failure.
                if (0L == z.UpdateMainTableRecordOnlyRaw(idUzivatel, new List<string> {
                                                    DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.NcvCZK), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.NcvMenaId), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.NcvEUR)
                                                    , DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.Diskont), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.RvCZK), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.RvEUR)
                                                    , DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.ArvCZK), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.ArvMenaId), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.ArvEUR)
                                                    , DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.AktualizujeId), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.EditovalId), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.HistorieUlohaId)
                                                    , DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.DatumZacatkuAktualizace), DataHelper<Zajisteni>.GetColumnName_By_Property(zx => zx.WorkoutWrap) }, true))
                {

                    // Order of error reporting: a stored LastError is rethrown as it is. Otherwise
                    // ErrorInfo takes precedence over ValidationInfo, which takes precedence over
                    // this default text.
                    var strErr = "Neznámá chyba.";
                    if (z.IsValid != true) { strErr = z.ValidationInfo; }
                    if (!ReferenceEquals(z.LastError, null)) { throw z.LastError; }
                    if (!String.IsNullOrEmpty(z.ErrorInfo)) { strErr = z.ErrorInfo; }

                    throw new Exception(String.Format("SetSupervize - Nepovedlo se uložit změny v zajištění. Chyba:{0}", strErr));
                }

                #endregion

                // The commit is the last step, so any exception thrown earlier reaches the finally
                // block with the transaction still open.
                dbw.CommitTransaction();
            }
            finally
            {
                // Rolls back only when a wrapper exists and its transaction is still open.
                if (!ReferenceEquals(dbw, null) && dbw.IsTransactionOpen)
                {
                    dbw.RollbackTransaction();
                }
            }

            return retVal;
        }


        /// <summary>
        /// Public entry that uses the KZ module wrapper from DataHelper instead of a caller's
        /// transaction.
        /// </summary>
        public static Supervize GetNewestSupervizeByIdZajisteni(DBLib db_dravidor, long idZajisteni, String codeLanguage)
        {
            return GetNewestSupervizeByIdZajisteni(db_dravidor, DataHelper.GetDbLibWrapper(Modul.KZ), idZajisteni, codeLanguage);
        }

        /// <summary>
        /// Builds a WHERE clause for supervisions whose ZajisteniId belongs to any Zajisteni that
        /// shares the KodZajisteni of idZajisteni. Rows are sorted by VerzeKarty descending, so
        /// FirstOrDefault returns the highest card version, or null when none exist. For example,
        /// if ids 10 and 11 share one code, supervisions of both are compared.
        /// </summary>
        private static Supervize GetNewestSupervizeByIdZajisteni(DBLib db_dravidor, DBLib_Wrapper db, long idZajisteni, String codeLanguage)
        {
            var whereq = new StringBuilder();
            var orderq = String.Format("{0} desc", DataHelper<Supervize>.GetColumnName_By_Property(e => e.VerzeKarty));

            var ta = MapTableAttribute.GetTableAttribute(typeof(Zajisteni));
            whereq.AppendFormat(@"
{0} IN (
SELECT z.{1} from {2} z
WHERE
z.{3} = (SELECT zax.{3} from {2} zax WHERE zax.{1} = {4}))
", DataHelper<Supervize>.GetColumnName_By_Property(e => e.ZajisteniId), ta.IdColumn, ta.TableName, DataHelper<Zajisteni>.GetColumnName_By_Property(e => e.KodZajisteni), idZajisteni);

            // The id is a long, so only digits are formatted into the SQL text.
            var returnVal = ZajisteniBll.GetList<Supervize>(db_dravidor, db, whereq.ToString(), orderq, codeLanguage).FirstOrDefault();
            return returnVal;
        }

        /// <summary>
        /// Ziska supervizi pro dane zajisteni a dokladId
        /// </summary>
        private static Supervize GetSupervizeByIdZajisteniAndIdDokladu(DBLib db_dravidor, DBLib_Wrapper db, long idZajisteni, long idDokladu, String codeLanguage)
        {
            var whereq = new StringBuilder();
            var orderq = string.Empty;

            // pristupuju jen na zajisteni jehoz kod je stejny stejny..., tj. pres mnozinu zajisteni
            var ta = MapTableAttribute.GetTableAttribute(typeof(Zajisteni));
            var colVzId = DataHelper<Supervize>.GetColumnName_By_Property(e => e.ZajisteniId);
            var colKodZajisteni = DataHelper<Zajisteni>.GetColumnName_By_Property(e => e.KodZajisteni);
            var colDokladId = DataHelper<Supervize>.GetColumnName_By_Property(e => e.IdDokladu);


            // The inner query reads the code of the given record, and the outer query lists every
            // record id that has that code.
            var subq = string.Format("SELECT zax.{0} from {1} zax WHERE zax.{2} = {3}", colKodZajisteni, ta.TableName, ta.IdColumn, idZajisteni);
            var subq2 = string.Format("SELECT z.{0} from {1} z WHERE z.{2} = ({3})", ta.IdColumn, ta.TableName, colKodZajisteni, subq);

            // presny filtr..
            whereq.AppendFormat("{0} = {1} AND {2} IN ({3})", colDokladId, idDokladu, colVzId, subq2);
            // SingleOrDefault returns null when no supervision matches and throws when the code
            // set holds more than one supervision for the same document.
            var returnVal = ZajisteniBll.GetList<Supervize>(db_dravidor, db, whereq.ToString(), orderq, codeLanguage).SingleOrDefault();
            return returnVal;
        }

        /// <summary>
        /// Reads supervisions for the whole code set of idZajisteni with a raw parameterised query.
        /// Each row is mapped to a Supervize built with the given db, the KZ wrapper and the
        /// language fixed to "CZ".
        /// </summary>
        public static List<Supervize> GetSupervizeByIdZajisteni(DBLib db, long idZajisteni)
        {
            var db1 = DataHelper.GetDbLibWrapper(Modul.KZ);
            ParameterCollection cl = new ParameterCollection(db1.DBLib);
            cl.AddLong("ID", idZajisteni);

            // DISTINCT merges rows that are equal in all selected columns. The LEFT JOIN adds the
            // codebook text for VHODNOST_ZASTAVY and keeps the row even when no text exists.
            String Q = @"SELECT DISTINCT T.KOD_DOKLADU, T.ID_DOKLADU, T.DATUM, T.OBVYKLA_CENA, T.OBVYKLA_CENA_BUDOUCI, T.OBVYKLA_CENA_BUDOUCI_MIN, T.DISKONT_PERC, 
									T.PODMINKY_PLATNOSTI_CENY, T.VHODNOST_ZASTAVY, T.VERZE_KARTY, C.CIS_POPIS VHODNOST_ZASTAVY_TEXT
							FROM SUPERVIZE T
							LEFT JOIN CISELNIK C ON C.CIS_ID = T.VHODNOST_ZASTAVY
							WHERE T.ZAJISTENI_ID IN (SELECT Z.ID_ZAJISTENI FROM ZAJISTENI Z WHERE Z.KOD_ZAJISTENI = (SELECT ZAX.KOD_ZAJISTENI FROM ZAJISTENI ZAX WHERE ZAX.ID_ZAJISTENI = @ID))";
                           
            DataTable dt = new DataTable();

            db1.DBLib.FillDataTable(dt, Q, cl);

            var list = new List<Supervize>();

            foreach (DataRow row in dt.Rows)
            {
                var supervize = new Supervize(db, db1, "CZ");

                supervize.KodDokladu = row["KOD_DOKLADU"].ToString();
                supervize.IdDokladu = Convert.ToInt64(row["ID_DOKLADU"]);
                // The date is converted through its string form, so the conversion depends on the
                // current culture parsing that text back.
                supervize.DatumOvereni = Convert.ToDateTime(row["DATUM"].ToString());
                // An empty price column leaves the matching price null.
                supervize.ObvyklaCena = row.IsNull("OBVYKLA_CENA") ? (long?)null : Convert.ToInt64(row["OBVYKLA_CENA"]);
                supervize.ObvyklaCenaBudouci = row.IsNull("OBVYKLA_CENA_BUDOUCI") ? (long?)null : Convert.ToInt64(row["OBVYKLA_CENA_BUDOUCI"]);
                supervize.ObvyklaCenaBudouciMin = row.IsNull("OBVYKLA_CENA_BUDOUCI_MIN") ? (long?)null : Convert.ToInt64(row["OBVYKLA_CENA_BUDOUCI_MIN"]);
                // Convert.ToInt32 throws on a database null, so DISKONT_PERC, VHODNOST_ZASTAVY and
                // VERZE_KARTY must hold values.
                supervize.Diskont = Convert.ToInt32(row["DISKONT_PERC"]);
                supervize.PodminkyPlatnostiCeny = row["PODMINKY_PLATNOSTI_CENY"].ToString();
                supervize.VhodnostZastavyId = Convert.ToInt32(row["VHODNOST_ZASTAVY"]);
                // A missing codebook match comes back as a database null, and its ToString gives
                // empty text.
                supervize.VhodnostZastavyText = row["VHODNOST_ZASTAVY_TEXT"].ToString();
                supervize.VerzeKarty = Convert.ToInt32(row["VERZE_KARTY"]);

                list.Add(supervize);
            }

            return list;
        }
    }
}
