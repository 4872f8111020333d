/*
 * Builds the change-history text for a card and supports the versioning and unpairing steps around
 * it. DejPopisZmen compares a card's mapped column properties, its providers and its state
 * transition against an earlier version, which GetPreviousZajisteni can load by code and version
 * number. DejPoskytovatele and DejLimityADluzniky load child rows by card id, optionally only
 * those valid at a given moment. GenerujKodZajisteni derives the next card code for the edit
 * month. ZrusitSparovani releases paired cards inside a transaction and stores their codes in
 * RozparovaneKZ, which DejPopisZmen later lists in the history text.
 */
namespace NORSATIX.Isor.KartaZajisteni.Data
{
    using cz.belletix.db;
    using NORSATIX.Isor.Common.Data;
    using NORSATIX.Isor.Common.Utils;
    using NORSATIX.Isor.KartaZajisteni.Common;
    using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using StavZajisteniEnum = NORSATIX.Isor.KartaZajisteni.Common.StavZajisteni;

    /// <summary>Basic searchable entity</summary>
    public abstract partial class Zajisteni : KZ_ZakladniEntita
    {
        #region Methods

        /// <summary>
        /// Problém s float na integer.
        /// </summary>
        /// <param name="valOld">Stará hodnota.</param>
        /// <param name="valNew">Nová hodnota.</param>
        /// <param name="key">Název property.</param>
        /// <param name="valOldString">Return.</param>
        /// <param name="valNewString">Return.</param>
        private void OpravStringHodnotu(object valOld, object valNew, string key, ref string valOldString, ref string valNewString)
        {
            // Runtime types stay null for null inputs, so the decimal branch below is taken only
            // when both values are non-null decimals.
            Type valOldType = null;
            Type valNewType = null;
            if (!ReferenceEquals(valOld, null))
            {
                valOldType = valOld.GetType();
            }

            if (!ReferenceEquals(valNew, null))
            {
                valNewType = valNew.GetType();
            }

            // Rozliší se zda je na integer float RDB_903
            if (valOldType == typeof(decimal) && valNewType == typeof(decimal))
            {
                // decimal.Compare ignores scale, so 5.0m and 5.00m count as equal here even though
                // their ToString results ("5.0" and "5.00") differ.
                if (decimal.Compare((decimal)valOld, (decimal)valNew) == 0)
                {
                    // Both strings get the old value's text, so equal decimals with different
                    // scale produce identical strings and no change is reported; for other types
                    // the strings from NastavStringHodnoty are left as they are.
                    valOldString = valNewString = ((decimal)valOld).ToString();                
                }
                else
                {
                    // Unequal decimals are rendered with their own ToString so the description
                    // shows the actual values.
                    valOldString = ((decimal)valOld).ToString();
                    valNewString = ((decimal)valNew).ToString();
                }
            }
        }

        /// <summary>
        /// Vrátí řetězec obsahující popis změn.
        /// </summary>
        /// <param name="oldZajisteni">Objekt před editaci.</param>
        /// <param name="newZajisteni">Objekt po editaci. </param>
        /// <param name="nahradila">Jestli KZ nahradila jinou kartu.</param>
        protected virtual string DejPopisZmen(Zajisteni oldZajisteni, Zajisteni newZajisteni, bool nahradila, Zajisteni previousZajisteni)
        {
            StringBuilder stringBuilder = new StringBuilder();
            List<string> zmeny = new List<string>();
            object newPropValue = null;

            Type typeOld = oldZajisteni.GetType();
            Type typeNew = newZajisteni.GetType();
            // Old properties are taken unfiltered, while the new ones drop every key for which
            // JeVNeporovnavanych returns true, so excluded columns are never compared or reported.
            Dictionary<string, System.Reflection.PropertyInfo> propertiesStarehoZajisteni = MapColumnAttribute.GetColumnAttributesInclInherited(typeOld);
            Dictionary<string, System.Reflection.PropertyInfo> propertiesNovehoZajisteni = MapColumnAttribute.GetColumnAttributesInclInherited(typeNew).Where(pi => !JeVNeporovnavanych(pi.Key)).ToDictionary(pix => pix.Key, pix => pix.Value);


            // Both cards must have StavZajisteniId set, otherwise .Value throws before any
            // comparison is made.
            StavZajisteniEnum oldState = (StavZajisteniEnum)oldZajisteni.StavZajisteniId.Value;
            StavZajisteniEnum newState = (StavZajisteniEnum)newZajisteni.StavZajisteniId.Value;

            // Decides the header text further down: a loaded previous version always yields the
            // new-version header.
            bool previousRecordLoaded = false;

            StavZajisteniEnum? previousState = null;
            if (previousZajisteni != null)
            {
                previousRecordLoaded = true;
                previousState = (StavZajisteniEnum)previousZajisteni.stavZajisteniId.Value;
            }
            
            foreach (var key in propertiesNovehoZajisteni.Keys)
            {
                // The key is matched with PorovnejStringy, but the lookups below then index the
                // dictionary with the same key string.
                if (propertiesStarehoZajisteni.Keys.Any(k => HelperCommon.PorovnejStringy(k, key) == 0))
                {
                    var propName = propertiesStarehoZajisteni[key].Name;

                    // The "old" value comes from the old card only when no previous version is
                    // given; with a previous version of the same runtime type that version is read
                    // instead, and with a different type the old value is null, so every non-empty
                    // new value shows as changed.
                    if (previousZajisteni == null)
                    {
                        newPropValue = propertiesStarehoZajisteni[key].GetValue(oldZajisteni, null);
                    }
                    else if (previousZajisteni.GetType() == oldZajisteni.GetType())
                    {
                        newPropValue = propertiesStarehoZajisteni[key].GetValue(previousZajisteni, null);
                    }
                    else
                    {
                        newPropValue = null;
                    }

                    object propertyValue = propertiesNovehoZajisteni[key].GetValue(newZajisteni, null);

                    string oldValue = string.Empty;
                    string newValue = string.Empty;

                    // NastavStringHodnoty fills both strings first; OpravStringHodnotu may then
                    // overwrite them for decimals, so this order must stay.
                    NastavStringHodnoty(newPropValue, propertyValue, key, out oldValue, out newValue);
                    OpravStringHodnotu(newPropValue, propertyValue, key, ref oldValue, ref newValue);

                    if (HelperCommon.PorovnejStringy(oldValue, newValue) != 0)
                    {
                        // A change of SparovanaS is reported under a fixed label instead of the
                        // property name, and continue stops it from also reaching the generic
                        // entry.
                        string propertyName = MembersOf<Zajisteni>.GetName(z => z.SparovanaS);
                        if (propName == propertyName)
                        {
                            zmeny.Add(string.Format("{0}{1} : {2} => {3}", Environment.NewLine, "Nahrazeno kartou", oldValue, newValue));
                            continue;
                        }

                        // State changes are kept out of the property list because the transition
                        // checks at the end describe them with fixed phrases.
                        propertyName = MembersOf<Zajisteni>.GetName(z => z.StavZajisteniId);
                        if (propName != propertyName)
                        {
                            zmeny.Add(string.Format("{0}{1} : {2} => {3}", Environment.NewLine, propName, oldValue, newValue));
                        }
                    }
                }
                else
                {
                    // A column present only on the new card's type is reported with its current
                    // value and no old value.
                    var propertyInfo = propertiesNovehoZajisteni[key];
                    zmeny.Add(string.Format("{0}{1}(nová hodnota) = {2}", Environment.NewLine, propertyInfo.Name, propertyInfo.GetValue(newZajisteni, null)));
                }
            }

            // Provider changes compare the old card's providers with this instance's
            // Poskytovatele, filtered by this instance's DatumEditace, not with newZajisteni's.
            if (oldZajisteni.Poskytovatele.Count() > 0 || Poskytovatele.Count > 0)
            {
                StringBuilder stringBuilderPosk = new StringBuilder();

                // Only providers whose PlatnostDo is after the edit date take part; for each one,
                // the current providers with the same IdPartner are described against it.
                foreach (var poskytovatel in oldZajisteni.Poskytovatele.Where(px => px.PlatnostDo > DatumEditace))
                {
                    List<Poskytovatel> currentyPoskytovatele;
                    if (Poskytovatele.Count > 0)
                        currentyPoskytovatele = Poskytovatele.Where(ps => ps.IdPartner == poskytovatel.IdPartner && ps.PlatnostDo > DatumEditace).ToList();
                    else
                        currentyPoskytovatele = new List<Poskytovatel>();

                    foreach (var currentPoskytovatel in currentyPoskytovatele)
                    {
                        string popisZmenPoskytovatele = poskytovatel.DejPopisZmen(poskytovatel, currentPoskytovatel);
                        if (!string.IsNullOrEmpty(popisZmenPoskytovatele))
                            stringBuilderPosk.AppendFormat("{0}{1}", System.Environment.NewLine, popisZmenPoskytovatele);
                    }
                }

                // Current providers with a matching old IdPartner were already handled above, so
                // only providers new to this card are described, with a null old provider.
                foreach (var poskytovatel in Poskytovatele.Where(px => px.PlatnostDo > DatumEditace))
                {
                    //porovnan platneDo ktere nebylo uloženo (starší historická data)
                    if (oldZajisteni.Poskytovatele.Count() > 0)
                    {
                        var oldPoskytovatele = oldZajisteni.Poskytovatele.Where(ps => ps.IdPartner == poskytovatel.IdPartner && ps.PlatnostDo > DatumEditace);
                        if (oldPoskytovatele.Any())
                            continue;
                    }

                    if (!string.IsNullOrEmpty(poskytovatel.DejPopisZmen(null, poskytovatel)))
                        stringBuilderPosk.AppendFormat("{0}{1}", System.Environment.NewLine, poskytovatel.DejPopisZmen(null, poskytovatel));
                }

                // The "Poskytovatelé:" section is added only when at least one provider
                // description was non-empty.
                if (stringBuilderPosk.Length > 0)
                    zmeny.Add(string.Format("{0}Poskytovatelé:{1}", System.Environment.NewLine, stringBuilderPosk));
            }

            // With no previous version and a saved card (Id > 0) the stored HistoriePopisZmen is
            // the header, falling back to the "Založena nová KZ" text when that is empty.
            if (previousRecordLoaded == false && newZajisteni.Id > 0)
            {
                stringBuilder.Append(newZajisteni.HistoriePopisZmen);
                if (stringBuilder.Length == 0)
                    stringBuilder.Append("Založena nová KZ");
            }
            else
            {
                stringBuilder.Append("Nová verze KZ byla vytvořena");
            }

            StringBuilder concatenatedChanges = new StringBuilder();
            zmeny.ForEach(item => concatenatedChanges.Append(item));

            // Property and provider entries each start with a newline, so they follow the header
            // line by line.
            stringBuilder.Append(concatenatedChanges);

            //procesovane zmeny
            if (oldState == StavZajisteniEnum.NCR_001
                && newState == StavZajisteniEnum.FinalniState)
                stringBuilder.AppendFormat("{0}KZ ověřena", Environment.NewLine);
            // Each known pair of old and new states appends one fixed line; pairs not listed here
            // add nothing, so other transitions leave no trace in the text.
            if (oldState == StavZajisteniEnum.NCR_001
                && newState == StavZajisteniEnum.NCR_002)
                stringBuilder.AppendFormat("{0}KZ zneplatněna", Environment.NewLine);
            if (oldState == StavZajisteniEnum.NCR_002
                && newState == StavZajisteniEnum.NCR_001)
                stringBuilder.AppendFormat("{0}KZ znovuaktivována", Environment.NewLine);
            if (oldState == StavZajisteniEnum.FinalniState
                && newState == StavZajisteniEnum.NCR_003)
                stringBuilder.AppendFormat("{0}KZ zneplatněna", Environment.NewLine);
            if (oldState == StavZajisteniEnum.NCR_003
                && newState == StavZajisteniEnum.FinalniState)
                stringBuilder.AppendFormat("{0}KZ znovuaktivována", Environment.NewLine);
            if (oldState == StavZajisteniEnum.FinalniState
                && newState == StavZajisteniEnum.ZIN_009)
                stringBuilder.AppendFormat("{0}KZ ukončena", Environment.NewLine);
            if (oldState == StavZajisteniEnum.ZIN_009
                && newState == StavZajisteniEnum.FinalniState)
                stringBuilder.AppendFormat("{0}KZ vrácena mezi aktuální", Environment.NewLine);
            if (oldState == StavZajisteniEnum.ZIN_010 && newState == StavZajisteniEnum.FinalniState)
                stringBuilder.AppendFormat("{0}Zrušení spárování s výslednou KZ", Environment.NewLine);

            if (nahradila)
                stringBuilder.AppendFormat("{0}KZ nahradila kartu.", Environment.NewLine);

            // RozparovaneKZ is filled by ZrusitSparovani with the codes of cards released from
            // pairing.
            if (newZajisteni.RozparovaneKZ != null && newZajisteni.RozparovaneKZ.Length > 0)
                stringBuilder.AppendFormat("{0}Obnovení spárovaných KZ ({1}).", Environment.NewLine, string.Join(", ", newZajisteni.RozparovaneKZ));

            

            // The text is cut to its last 4000 characters: a length of 4500 gives position 500 and
            // keeps characters 500 to 4499, so the header is dropped first and the latest entries
            // survive.
            if (stringBuilder.Length >= 4000)
            {
                int position = stringBuilder.Length - 4000;
                return stringBuilder.ToString(position, 4000);
            }
            else
                return stringBuilder.ToString();
        }


        /// <summary>
        /// Vrátí objekt předchozí zajištění.
        /// </summary>
        public static Zajisteni GetPreviousZajisteni(DBLib db_dravidor, Zajisteni zajisteni, string codeLanguage)
        {
            // Version 1 or lower has no predecessor; a null CisloVerze skips this return and is
            // passed to the filter as a null version.
            if (zajisteni.CisloVerze <= 1 && zajisteni.CisloVerze != null)
                return null;

            var dblibWrapper = DataHelper.GetDbLibWrapper(Modul.KZ);

            var filter = new DataFilter(dblibWrapper);
            string kodZajisteniColumnName = GetColumnNameForKodZajisteni();
            string cisloVerzeColumnName = GetColumnNameForCisloVerze();
            filter.w_EQUAL(kodZajisteniColumnName, zajisteni.KodZajisteni);
            filter.w_AND();
            // The filter asks for the same card code with version one less, e.g. version 3 looks
            // up version 2.
            filter.w_EQUAL(cisloVerzeColumnName, (zajisteni.CisloVerze == null ? (int?)null : zajisteni.CisloVerze.Value - 1));

            List<ZajisteniPure> l = ZakladniEntita.GetObjectList<ZajisteniPure>(db_dravidor, dblibWrapper, filter.Where, null, codeLanguage);
            // A missing predecessor is treated as an error, not as "no previous version".
            if (l.Count == 0)
                throw new Exception("Nebyla nalezena dřívější verze Karty Zajištění");

            ZajisteniPure previous = l[0];

            // The concrete subtype is resolved from the stored row first, so the returned object
            // is built by that subtype's (DBLib, wrapper, language, id) constructor.
            Zajisteni previousZajisteni = (Zajisteni)Activator.CreateInstance(GetTypeOfZajisteni(db_dravidor, dblibWrapper, previous.Id, codeLanguage), db_dravidor, dblibWrapper, codeLanguage, previous.Id);

            return previousZajisteni;
        }

        /// <summary>
        /// Turns the KodZajisteni property name into its database column name so the filter follows
        /// the property mapping.
        /// </summary>
        private static string GetColumnNameForKodZajisteni()
        {
            string kodZajisteni = MembersOf<Zajisteni>.GetName(z => z.KodZajisteni);
            string kodZajisteniColumnName = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(kodZajisteni);
            return kodZajisteniColumnName;
        }

        /// <summary>
        /// Same mapping for CisloVerze, used for the version filter.
        /// </summary>
        private static string GetColumnNameForCisloVerze()
        {
            string cisloVerze = MembersOf<Zajisteni>.GetName(z => z.CisloVerze);
            string cisloVerzeColumnName = DataHelper.GetColumnName_By_PropertyName<Zajisteni>(cisloVerze);
            return cisloVerzeColumnName;
        }

        /// <summary>
        /// Vrátí poskytovatele. Pokud je param. now null, tak vrací i platnosti do.
        /// </summary>
        protected List<Poskytovatel> DejPoskytovatele(long idZajisteni, DateTime? now, string codeLanguage)
        {
            List<Poskytovatel> poskytovatele;

            StringBuilder whereClauseBuilder = new StringBuilder();
            // The id is formatted straight into the clause; without a moment this returns the
            // card's providers regardless of validity.
            whereClauseBuilder.AppendFormat(@"{0} = {1}", DataHelper.GetColumnName_By_PropertyName<Poskytovatel>("ZajisteniId"), idZajisteni);
            if (now != null)
            {
                // Placeholder {0} is the formatted moment, {1} PlatnostOd and {2} PlatnostDo, so a
                // row is valid when it started on or before the moment and has no end or ends on
                // or after it.
                whereClauseBuilder.AppendFormat(@" AND {1} <= {0} AND ({2} IS NULL OR {2} >= {0})",
                            DataHelper.GetDBDateTimeFormated(DbLibWrapper, now.Value),
                            DataHelper<Poskytovatel>.GetColumnName_By_Property(ld => ld.PlatnostOd),
                            DataHelper<Poskytovatel>.GetColumnName_By_Property(ld => ld.PlatnostDo));

            }                
            poskytovatele = GetObjectList<Poskytovatel>(DRAVIDOR, whereClauseBuilder.ToString(), null, codeLanguage);

            return poskytovatele;
        }

        /// <summary>
        /// Loads limit and debtor rows for a card, with the same optional validity filter as
        /// DejPoskytovatele.
        /// </summary>
        public List<LimitDluznik> DejLimityADluzniky(long idZajisteni, DateTime? now, string codeLanguage)
        {
            List<LimitDluznik> limitDluznici;

            StringBuilder whereClauseBuilder = new StringBuilder();
            whereClauseBuilder.AppendFormat(@"{0} = {1}", DataHelper.GetColumnName_By_PropertyName<LimitDluznik>("ZajisteniId"), idZajisteni);
            if (now != null)
            {
                // Same validity rule: started on or before the moment and not ended before it,
                // with a null PlatnostDo meaning open-ended.
                whereClauseBuilder.AppendFormat(@" AND {1} <= {0} AND ({2} IS NULL OR {2} >= {0})",
                            DataHelper.GetDBDateTimeFormated(DbLibWrapper, now.Value),
                            DataHelper<LimitDluznik>.GetColumnName_By_Property(ld => ld.PlatnostOd),
                            DataHelper<LimitDluznik>.GetColumnName_By_Property(ld => ld.PlatnostDo));

            }
            limitDluznici = GetObjectList<LimitDluznik>(DRAVIDOR, whereClauseBuilder.ToString(), null, codeLanguage);

            return limitDluznici;
        }

        /// <summary>
        /// Generuje nový kod zajištění na základě skupiny zajištění a roku.
        /// </summary>
        private string GenerujKodZajisteni()
        {
            string result = string.Empty;

            // The group must exist in the code list; its KodProKodZajisteni becomes part of the
            // new code.
            var skupinaZajisteni = new Ciselnik_SkupinaZajisteni(DbLibWrapper, CodeLanguage, (long)skupinaZajisteniId);
            if (!skupinaZajisteni.IsLoaded)
            {
                // On an unknown group the error is stored in ErrorInfo and an empty string is
                // returned, so callers must check for an empty result.
                this.ErrorInfo = string.Format("Id ({0}) skupiny zajištění není v číselníku", this.skupinaZajisteniId);
                return result;
            }

            StringBuilder whereClause = new StringBuilder();
            String orderBy = String.Empty;

            string kodZajisteni = DataHelper.GetColumnName_By_PropertyName<Zajisteni>("KodZajisteni");

            // SQL substr is 1-based: for "COL/ABC/2024/03/000001" substr(col, 8, 9) is
            // "/2024/03/", so only codes of the edit month whose prefix is seven characters long
            // match; datumEditace must have a value.
            whereClause.AppendFormat("substr({0}, 8, 9) = '/{1}/{2:00}/'", kodZajisteni, datumEditace.Value.Year, datumEditace.Value.Month);
            // Sorting by the date-and-number tail from position 8 puts the highest number of the
            // month first, which is why plain alphabetical order of the whole code is not used.
            orderBy = String.Format("substr({0}, 8, 16) desc", kodZajisteni);

            // razeni nemuze byt podle abecedy, ale podle data a cisla
            string posledniKodZajisteni = this.DbLibWrapper.DBLib.GetResult(string.Format("select {0} from zajisteni where {1} order by {2}", kodZajisteni, whereClause.ToString(), orderBy));
            if (!string.IsNullOrEmpty(posledniKodZajisteni))
            {
                var regexMatcher = new System.Text.RegularExpressions.Regex(cKodZajisteniRegexPattern);
                // The pattern's groups $1 and $2 are rejoined around the current group code, and
                // group $3 is parsed as the sequence and increased by one, e.g. 000041 becomes
                // 000042.
                result = String.Format("{0}{1:000000}", regexMatcher.Replace(posledniKodZajisteni, string.Format("$1{0}$2", skupinaZajisteni.KodProKodZajisteni)), int.Parse(regexMatcher.Replace(posledniKodZajisteni, "$3")) + 1);
            }
            else
            {
                // The first card of a month starts at 000001, with the year and month written
                // invariantly as yyyy/MM.
                result = String.Format("COL/{0}/{1}/{2:000000}", skupinaZajisteni.KodProKodZajisteni, datumEditace.Value.ToString("yyyy/MM", CultureInfo.InvariantCulture), 1);
            }

            

            return result;
        }


        /// <summary>
        /// Zruší spárování s výslednou kartou.
        /// </summary>
        /// <param name="sparovaneIds"></param>
        /// <param name="userId"></param>
        /// <param name="uloha"></param>
        public bool ZrusitSparovani(long[] sparovaneIds, long userId, Ciselnik_Uloha.Uloha uloha)
        {
            bool result = false;
            // Records whether this call began the transaction, so only such a transaction is
            // committed or rolled back here.
            bool transactionOpenned = false;

            try
            {
                // jestlize neni otevrena transakce, tak se opened=true
                if (transactionOpenned = !DB.IsTransactionOpen)
                {
                    // jestlize se needce otevrit transakce, tak return false
                    if (!DB.BeginTransaction())
                    {
                        // The flag is already true at this point, so the finally block rolls back
                        // after this false return.
                        mLastError = new Exception("Nepodařilo se otevřít transakci.");
                        return result;
                    }
                }

                // A missing or non-positive lock id means the card could not be locked; the false
                // return lets finally roll back a transaction opened here.
                long? zamekId = this.Lock(userId, uloha);
                // nepodarilo se ho zamknout
                if (!zamekId.HasValue || zamekId.Value <= 0)
                    return result;

                List<string> list = new List<string>();
                Zajisteni sparovane;
                foreach (long id in sparovaneIds)
                {
                    sparovane = (Zajisteni)Activator.CreateInstance(GetTypeOfZajisteni(DRAVIDOR, DbLibWrapper, id, CodeLanguage), DRAVIDOR, DbLibWrapper, CodeLanguage, id);
                    // Only cards whose SparovanaSKod equals this card's code are released; other
                    // ids are skipped without error.
                    if (sparovane.SparovanaSKod == this.KodZajisteni)
                    {
                        // prida zajisteni z kody zajisteni, se kterymi se zruseni sparovani
                        list.Add(sparovane.KodZajisteni);

                        // The released card is returned to FinalniState, and its update-tracking
                        // fields and pairing link are cleared before it is saved.
                        sparovane.StavZajisteniId = (int)StavZajisteniEnum.FinalniState;
                        sparovane.aktualizujeId = null;
                        sparovane.datumZacatkuAktualizace = null;
                        sparovane.historieUlohaId = null;
                        sparovane.SparovanaS = null;
                        sparovane.SaveEx(true, userId, uloha);
                    }
                }

                // This card is reloaded from the database by Id, so the save below starts from
                // stored values rather than this instance's state.
                Zajisteni zajisteni = ((Zajisteni)Activator.CreateInstance(GetTypeOfZajisteni(DRAVIDOR, DbLibWrapper, this.Id, CodeLanguage), DRAVIDOR, DbLibWrapper, CodeLanguage, this.Id));
                // The released codes are handed over so DejPopisZmen can list them in the history
                // text.
                zajisteni.RozparovaneKZ = list.ToArray();

                zajisteni.SaveEx(true, userId, uloha);

                // Set only after both saves succeed, which decides commit versus rollback in
                // finally.
                result = true;
            }
            catch (Exception ex)
            {
                // uzavreni transakce, pokud byla otevrena v teto metode
                if (transactionOpenned)
                {
                    this.DB.RollbackTransaction();
                    // Clearing the flag after the rollback keeps finally from rolling back a
                    // second time.
                    transactionOpenned = false;
                }

                // The original exception is kept as the inner exception of the rethrown one.
                throw new Exception(ex.Message, ex);
            }
            finally
            {
                // uzavreni transakce, pokud byla otevrena v teto metode
                if (transactionOpenned)
                {
                    // Commits only a transaction begun in this method, and only on success; a
                    // transaction opened by the caller is left to the caller.
                    if (result)
                        this.DB.CommitTransaction();
                    else
                        this.DB.RollbackTransaction();
                }
            }

            return result;
        }
        #endregion
    }
}
