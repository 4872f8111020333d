/*
 * Turns a ZajisteniFiltr into one DataFilter WHERE condition and runs it to return matching
 * Zajisteni records. ProcessFilter first adds plain field conditions. It then adds partner-based
 * conditions through UpdateDataFilterByPartners, which looks up partner ids by name and RC/ICO and
 * turns them into an IN list of zajisteni ids. Conditions tied to detail entities are added only
 * when a valid TypZajisteniId picks an entity type. Helpers share per-call state in fields (filtr,
 * dbLW, dfTmp, typEntityZajisteni), which ProcessFilter sets before calling them. Any failed step
 * writes a message into the filter object and returns an empty list without querying the records.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Data;
using cz.belletix.db.Mapping;
using cz.belletix.db;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    /// <summary>
    /// The fields below are overwritten on every ProcessFilter call and read by the private
    /// helpers, so one instance holds the state of only one filtering run at a time.
    /// </summary>
    public class ZajisteniFilterHelper
    {
        #region private/public fields
        /// <summary>
        /// Column names are resolved once in the constructor from the entity mapping.
        /// colName_IdZajisteni comes from NemovitostDetail but serves as the zajisteni-id column
        /// for every detail entity and for the IN terms added by UpdateDataFilterByPartners.
        /// </summary>
        private readonly string colName_IdZajisteni;
        /// <summary>
        /// The LimitDluznik column names are also passed for the Poskytovatel partner search.
        /// </summary>
        private readonly string colName_ZajisteniId;
        private readonly string colName_IdPartnera;
        private readonly string colName_BankovniZaruka_VydavajiciBankaId;
        private readonly string colName_FinancniZajisteniUcet_VydavajiciBankaId;

        /// <summary>
        /// Scratch results of the latest UpdateDataFilterByPartners call; each partner search
        /// replaces them.
        /// </summary>
        private List<long> partnerIds;
        private int partnerIdsCount;
        private List<long> zajisteniIds;
        /// <summary>
        /// Set by ProcessFilter. ProcessStavZajisteni and UpdateDataFilterByPartners read flags
        /// from it and add warnings to it, so they rely on ProcessFilter having assigned it first.
        /// </summary>
        private ZajisteniFiltr filtr;
        /// <summary>
        /// Temporary filter, rebuilt for each grouped or sub-query condition; only its Where text
        /// is copied into the main filter.
        /// </summary>
        private DataFilter dfTmp;
        /// <summary>
        /// Taken from KZ_ZakladniEntita.DbLibWrapperKZ on each ProcessFilter call and used to
        /// create DataFilters and to run the zajisteni-id lookups.
        /// </summary>
        private DBLib_Wrapper dbLW;
        /// <summary>
        /// Set only when TypZajisteniId is valid; it picks the detail-specific branches and is the
        /// type argument of the generic GetList call at the end.
        /// </summary>
        private System.Type typEntityZajisteni;
        #endregion

        #region ctor
        /// <summary>
        /// Column names come from property expressions, so they follow the entity mapping rather
        /// than hard-coded strings.
        /// </summary>
        public ZajisteniFilterHelper()
        {
            colName_IdZajisteni = DataHelper<NemovitostDetail>.GetColumnName_By_Property<long>(z => z.IdZajisteni);
            colName_ZajisteniId = DataHelper<LimitDluznik>.GetColumnName_By_Property<long?>(z => z.ZajisteniId);
            colName_IdPartnera = DataHelper<LimitDluznik>.GetColumnName_By_Property<long?>(z => z.IdPartner);

            colName_BankovniZaruka_VydavajiciBankaId = DataHelper<BankovniZaruka>.GetColumnName_By_Property<long?>(z => z.VydavajiciBankaId);
            colName_FinancniZajisteniUcet_VydavajiciBankaId = DataHelper<FinancniZajisteniUcet>.GetColumnName_By_Property<long?>(z => z.VydavajiciBankaId);
        }
        #endregion

        #region public methods
        /// <summary>
        /// Vrati seznam zajisteni vyhovujicich filtru
        /// </summary>
        /// <returns>Seznam vyhovujicich zajisteni</returns>
        public List<Zajisteni> ProcessFilter(DBLib db_dravidor, ZajisteniFiltr filtrZajisteni, string userName, string codeLanguage)
        {
            // Pokud filter je null
            if (object.ReferenceEquals(filtrZajisteni, null))
                return new List<Zajisteni>(); // vrati se prazdny seznam

            // Stored in a field because the private helpers write warnings and errors into this
            // same object.
            this.filtr = filtrZajisteni;
            // The wrapper must be set before any new DataFilter is created below.
            this.dbLW = KZ_ZakladniEntita.DbLibWrapperKZ;

            // DataFilter pro zajisteni
            DataFilter df = new DataFilter(dbLW);

            // Data Zajisteni
            AddValueToDataFilter<Zajisteni>(df, MembersOf<Zajisteni>.GetName<int?>(e => e.SkupinaZajisteniId), Helper_KZ.GetValidId(filtr.SkupinaZajisteniId));
            // GetValidId yields a nullable id, and AddValueToDataFilter skips null values, so an
            // unselected id adds no condition.
            AddValueToDataFilter<Zajisteni>(df, MembersOf<Zajisteni>.GetName<int?>(e => e.TypZajisteniId), Helper_KZ.GetValidId(filtr.TypZajisteniId));
            // Text fields are normalized and then added as LIKE terms, unless the result is empty
            // or Cokoli returns true for it.
            AddValueToDataFilter<Zajisteni>(df, MembersOf<Zajisteni>.GetName<string>(e => e.Nazev), Normalize(filtr.Nazev));
            AddValueToDataFilter<Zajisteni>(df, MembersOf<Zajisteni>.GetName<string>(e => e.KodZajisteni), Normalize(filtr.KodZajisteni));
            AddValueToDataFilter<Zajisteni>(df, MembersOf<Zajisteni>.GetName<string>(e => e.IDKZString), Normalize(filtr.IDKZ));
            // CisloZajisteni is free text but is compared as a number, so it must parse as a long.
            string val = Normalize(filtr.CisloZajisteni);
            if (!Cokoli(val))
            {
                long vtmp;
                if (!long.TryParse(val, out vtmp))
                {
                    // A non-numeric value stops the whole search: an error goes into the filter
                    // info and the caller gets an empty list with no query run.
                    filtr.AddToFilterInfoError(string.Format("Údaj filtru 'filtr.CisloZajisteni' ({0}) není číslo.", filtr.CisloZajisteni));
                    return new List<Zajisteni>();
                }
                // Example: "123" after Normalize adds AND <CisloZajisteni column> = 123 as an
                // equality, not a LIKE.
                AddValueToDataFilter<Zajisteni>(df, MembersOf<Zajisteni>.GetName<long?>(e => e.CisloZajisteni), vtmp);
            }

            // Data Dluznika
            if (!UpdateDataFilterByPartners<LimitDluznik>(
                    db_dravidor,
                    df, colName_ZajisteniId,
                    filtr.DluznikPrijmeni, filtr.DluznikJmeno, filtr.DluznikRCICO, colName_IdPartnera, "dlužníků",
                    userName)
                )
            {
                // The helper returns false when no partner or no zajisteni matched the debtor
                // fields, so the whole result is empty. When all three debtor fields are empty or
                // Cokoli, it returns true and adds nothing.
                return new List<Zajisteni>();
            }

            // Data Poskytovatele
            if (!UpdateDataFilterByPartners<Poskytovatel>(
                    db_dravidor,
                    df, colName_ZajisteniId,
                    filtr.PoskytovatelPrijmeni, filtr.PoskytovatelJmeno, filtr.PoskytovatelRCICO, colName_IdPartnera, "poskytovatelů",
                    userName)
                )
            {
                // Same check for the provider fields, queried through the Poskytovatel entity.
                return new List<Zajisteni>();
            }

            // Data Banky (vazby u entit Bankovni zaruka a Financni zajisteni ucet)
            long? tmpId = Helper_KZ.GetValidId(filtr.TypZajisteniId);
            // Everything up to the closing brace of this block, including bank account, real
            // estate, insurance and movables, applies only when a valid type is selected.
            if (tmpId.HasValue)
            {
                // The selected type maps to a detail entity type, which decides the partner column
                // and the entity whose list is loaded at the end.
                typEntityZajisteni = ZajisteniBll.GetTypeOfZajisteni((SkupinyZajisteni_Typy)filtr.TypZajisteniId.Value);
                if (typEntityZajisteni == typeof(BankovniZaruka))
                {
                    tmpId = Helper_KZ.GetValidId(filtr.BankaId);
                    if (tmpId.HasValue)
                    {
                        // GetValidId has already accepted BankaId here, so .Value is read without
                        // another null check.
                        AddValueToDataFilter(df, colName_BankovniZaruka_VydavajiciBankaId, filtr.BankaId.Value);
                    }
                    tmpId = Helper_KZ.GetValidId(filtr.TypBankyId);
                    if (tmpId.HasValue)
                    {
                        AddValueToDataFilter<BankovniZaruka>(df, "TypBankyId", filtr.TypBankyId.Value);
                    }
                    // The bank search passes null for the first name. The issuing-bank column acts
                    // as the partner column, and the matching zajisteni ids are read from
                    // colName_IdZajisteni of BankovniZaruka.
                    if (!UpdateDataFilterByPartners<BankovniZaruka>(
                            db_dravidor,
                            df, colName_IdZajisteni,
                            filtr.BankaName, null, filtr.BankaIC, colName_BankovniZaruka_VydavajiciBankaId, "bank",
                            userName)
                        )
                    {
                        return new List<Zajisteni>();
                    }
                }
                else if (typEntityZajisteni == typeof(FinancniZajisteniUcet))
                {
                    // Same bank conditions as for BankovniZaruka, mapped to FinancniZajisteniUcet
                    // columns.
                    tmpId = Helper_KZ.GetValidId(filtr.BankaId);
                    if (tmpId.HasValue)
                    {
                        AddValueToDataFilter(df, colName_FinancniZajisteniUcet_VydavajiciBankaId, filtr.BankaId.Value);
                    }
                    tmpId = Helper_KZ.GetValidId(filtr.TypBankyId);
                    if (tmpId.HasValue)
                    {
                        AddValueToDataFilter<FinancniZajisteniUcet>(df, "TypBankyId", filtr.TypBankyId.Value);
                    }
                    if (!UpdateDataFilterByPartners<FinancniZajisteniUcet>(
                            db_dravidor,
                            df, colName_IdZajisteni,
                            filtr.BankaName, null, filtr.BankaIC, colName_FinancniZajisteniUcet_VydavajiciBankaId, "bank",
                            userName)
                        )
                    {
                        return new List<Zajisteni>();
                    }
                }

                // Data Emitenta/Odberatele/Pojistene/dluznika ... partnerske/vystavce/ručitele
                string val1 = Normalize(filtr.Prijmeni);
                string val2 = Normalize(filtr.Jmeno);
                string val3 = Normalize(filtr.RCICO);
                // The partner search below runs only if at least one of surname, first name or
                // RC/ICO holds a real value. The helper normalizes them again on its own.
                if (!Cokoli(val1) || !Cokoli(val2) || !Cokoli(val3))
                {
                    // Each detail type links to its partner through its own column, looked up by
                    // property name; types not listed here add no partner condition.
                    if (typEntityZajisteni == typeof(FinancniZajisteniCennePapiry))
                    {
                        if (!UpdateDataFilterByPartners<FinancniZajisteniCennePapiry>(
                                db_dravidor,
                                df, colName_IdZajisteni,
                                filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<FinancniZajisteniCennePapiry>("EmitentId"), "emitentů",
                                userName)
                            )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                    else if (typEntityZajisteni == typeof(FinancniZaruka))
                    {
                        if (!UpdateDataFilterByPartners<FinancniZaruka>(
                                db_dravidor,
                                df, colName_IdZajisteni,
                                filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<FinancniZaruka>("VystavceId"), "výstavců",
                                userName)
                            )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                    else if (typEntityZajisteni == typeof(Pohledavka))
                    {
                        if (!UpdateDataFilterByPartners<Pohledavka>(
                                db_dravidor,
                                df, colName_IdZajisteni,
                                filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<Pohledavka>("OdberatelPartnerId"), "odběratelů",
                                userName)
                            )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                    else if (typEntityZajisteni == typeof(Pojisteni))
                    {
                        if (!UpdateDataFilterByPartners<Pojisteni>(
                                db_dravidor,
                                df, colName_IdZajisteni,
                                filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<Pojisteni>("PojistenyId"), "odběratelů",
                                userName)
                            )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                    else if (typEntityZajisteni == typeof(Ruceni))
                    {
                        if (!UpdateDataFilterByPartners<Ruceni>(
                                db_dravidor,
                                df, colName_IdZajisteni,
                                filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<Ruceni>("RucitelId"), "odběratelů",
                                userName)
                            )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                    else if (typEntityZajisteni == typeof(Smenka))
                    {
                        if (!UpdateDataFilterByPartners<Smenka>(
                            db_dravidor,
                            df, colName_IdZajisteni,
                            filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<Smenka>("VystavceId"), "výstavců",
                            userName)
                        )
                        {
                            return new List<Zajisteni>();
                        }

                        // Only for blank bills is the aval search added as well. It is built in a
                        // separate dfTmp so it can be wrapped as a sub-query instead of being
                        // ANDed directly.
                        if (filtr.TypZajisteniId == (long)SkupinyZajisteni_Typy.Zajisteni_BlankoSmenka)
                        {
                            dfTmp = new DataFilter(dbLW);
                            if (!UpdateDataFilterByPartners<SmenkaDetail>(
                                db_dravidor,
                                dfTmp, colName_IdZajisteni,
                                filtr.PrijmeniAval, filtr.JmenoAval, filtr.IcoRcAval, DataHelper.GetColumnName_By_PropertyName<SmenkaDetail>("AvalistaId"), "avalistů",
                                userName)
                            )
                            {
                                return new List<Zajisteni>();
                            }
                            // An empty dfTmp means no aval fields were given, so nothing is added.
                            // Otherwise the main filter gets AND <Zajisteni id column> IN (SELECT
                            // colName_IdZajisteni FROM <Zajisteni table> WHERE <aval conditions>).
                            if (dfTmp.Where.Length > 0)
                            {
                                df.w_AND();
                                MapTableAttribute ta = MapTableAttribute.GetTableAttribute(typeof(Zajisteni));
                                df.w_IN_unsafe(ta.IdColumn, string.Format(
                                    "SELECT {0} FROM {1} WHERE {2}"
                                    , colName_IdZajisteni, ta.TableName, dfTmp.Where)
                                );
                            }
                        }
                    }
                    else if (typEntityZajisteni == typeof(Spoludluznik))
                    {
                        if (!UpdateDataFilterByPartners<Spoludluznik>(
                                db_dravidor,
                                df, colName_IdZajisteni,
                                filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<Spoludluznik>("SpoludluznikId"), "spoludlužníků",
                                userName)
                            )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                    else if (typEntityZajisteni == typeof(StatniZaruka))
                    {
                        if (!UpdateDataFilterByPartners<StatniZaruka>(
                            db_dravidor,
                            df, colName_IdZajisteni,
                            filtr.Prijmeni, filtr.Jmeno, filtr.RCICO, DataHelper.GetColumnName_By_PropertyName<StatniZaruka>("StatemPodporovanaInstituceId"), "státem podporovaných institucí",
                            userName)
                        )
                        {
                            return new List<Zajisteni>();
                        }
                    }
                }

                // Data Účty bank
                AddValueToDataFilter<FinancniZajisteniUcet>(df, "CisloUctu", Normalize(filtr.CisloUctu));

                // Data Nemovitost
                if (typEntityZajisteni == typeof(Nemovitost))
                {
                    // Real estate conditions are gathered in dfTmp so they can all be checked
                    // against NemovitostDetail rows through one sub-query.
                    dfTmp = new DataFilter(dbLW);
                    AddValueToDataFilter<NemovitostDetail>(dfTmp, "KrajId", Helper_KZ.GetValidId(filtr.NemovitostKrajId));
                    AddValueToDataFilter<NemovitostDetail>(dfTmp, "OkresId", Helper_KZ.GetValidId(filtr.NemovitostOkresId));
                    AddValueToDataFilter<NemovitostDetail>(dfTmp, "ObecId", Helper_KZ.GetValidId(filtr.NemovitostObecId));
                    // One cadastral id becomes an equality; several become an IN list; a null or
                    // empty list adds nothing.
                    AddValueListToDataFilter<long>(dfTmp, DataHelper.GetColumnName_By_PropertyName<NemovitostDetail>("KatastralniUzemiId"), filtr.NemovitostKatastrIds);

                    val = Normalize(filtr.NemovitostCisloLV);
                    if (!Cokoli(val))
                    {
                        int valint;
                        // The raw field value is parsed as an int, and a non-numeric value ends
                        // the search with an error and an empty list.
                        if (!int.TryParse(filtr.NemovitostCisloLV, out valint))
                        {
                            filtr.AddToFilterInfoError(string.Format("Údaj filtru 'filtr.NemovitostCisloLV' ({0}) není číslo.", filtr.NemovitostCisloLV));
                            return new List<Zajisteni>();
                        }
                        AddValueToDataFilter<NemovitostDetail>(dfTmp, "ListVlastnictvi", valint);
                    }

                    // Example: with only KrajId 5 set, df gets AND colName_IdZajisteni IN (SELECT
                    // colName_IdZajisteni FROM <NemovitostDetail table> WHERE <KrajId condition>).
                    if (dfTmp.Where.Length > 0)
                    {
                        df.w_AND();
                        MapTableAttribute ta = MapTableAttribute.GetTableAttribute(typeof(NemovitostDetail));
                        df.w_IN_unsafe(colName_IdZajisteni, string.Format(
                            "SELECT {0} FROM {1} WHERE {2}"
                            , colName_IdZajisteni, ta.TableName, dfTmp.Where)
                        );
                    }
                }

                // Data Pojištenost
                AddValueToDataFilter<Pojisteni>(df, "PojistovnaId", Helper_KZ.GetValidId(filtr.PojisteniPojistovnaId));
                AddValueToDataFilter<Pojisteni>(df, "CisloPojistneSmlouvy", Normalize(filtr.PojisteniCisloSmlouvy));

                // Data Vecí movitá
                AddValueToDataFilter<Movitost>(df, "Oznaceni", Normalize(filtr.VecMovitaOznaceni));
                // Only HasValue is tested, not the flag's value. Stationary alone gives a
                // bracketed single equality; with mobile too it gives (stationary OR mobile),
                // added as one AND term.
                if (filtr.VecMovitaStacionarni.HasValue)
                {
                    string colname = DataHelper.GetColumnName_By_PropertyName<Movitost>("PodkategorieId");
                    dfTmp = new DataFilter(dbLW);
                    dfTmp.w_OPEN_BRACKET();
                    dfTmp.w_EQUAL(colname, (int)SkupinyZajisteni_VecMovitaKategorie.Kategorie_Stacionarni);
                    if (filtr.VecMovitaMobilni.HasValue)
                    {
                        dfTmp.w_OR();
                        dfTmp.w_EQUAL(colname, (int)SkupinyZajisteni_VecMovitaKategorie.Kategorie_Mobilni);
                    }
                    dfTmp.w_CLOSE_BRACKET();
                    df.w_AND();
                    df.w_EXPRESSION(dfTmp.Where);
                }
                else if (filtr.VecMovitaMobilni.HasValue)
                {
                    // Mobile without stationary adds a plain equality on the subcategory.
                    AddValueToDataFilter<Movitost>(df, "PodkategorieId", (int)SkupinyZajisteni_VecMovitaKategorie.Kategorie_Mobilni);
                }
                AddValueToDataFilter<Movitost>(df, "Typ", Normalize(filtr.VecMovitaTyp));
                AddValueToDataFilter<Movitost>(df, "InventarniCislo", Normalize(filtr.VecMovitaInventarniCislo));
                AddValueToDataFilter<Movitost>(df, "VyrobniCislo", Normalize(filtr.VecMovitaVyrobniCislo));
                AddValueToDataFilter<Movitost>(df, "KategorieId", Helper_KZ.GetValidId(filtr.VecMovitaKategorieId));
     
                // Data Státem podporovaní institucí
                if (!UpdateDataFilterByPartners<StatniZaruka>(
                    db_dravidor,
                    df, colName_IdZajisteni,
                    filtr.StatniInstituceNazev, null, filtr.StatniInstituceIC, DataHelper.GetColumnName_By_PropertyName<StatniZaruka>("StatemPodporovanaInstituceId"), "státem podporovaných institucí",
                    userName)
                )
                {
                    return new List<Zajisteni>();
                }

                // Data Ručitel
                AddValueToDataFilter<Ruceni>(df, "PravoId", Helper_KZ.GetValidId(filtr.RucitelPravoId));

            }

            // Emptiness is checked before the state and history terms are added, so those terms
            // alone never count as a filter.
            if (df.Where.Length > 0)
            {
                // Adds the NOT IN state terms; it reads both the filtr field and the parameter,
                // which are the same object here.
                ProcessStavZajisteni(filtrZajisteni, df);
                df.w_AND();
                // Keeps only rows whose HistoriePlatnostDo is null.
                df.w_IS_NULL(DataHelper.GetColumnName_By_PropertyName<Zajisteni>("HistoriePlatnostDo"));
                List<Zajisteni> result = null;
                // With a selected type, the static GetList overload taking (DBLib, string, string,
                // string) is found by reflection and closed over typEntityZajisteni. It is invoked
                // with a null target, and its IEnumerable result is cast to Zajisteni.
                if (filtr.TypZajisteniId.HasValue && filtr.TypZajisteniId.Value != ZakladniEntita.cNotSelectedItemId)
                {
                    System.Type type = typeof(ZajisteniBll);
                    System.Reflection.MethodInfo method = type.GetMethod("GetList", new List<System.Type> { typeof(DBLib), typeof(string), typeof(string), typeof(string) }.ToArray());
                    System.Reflection.MethodInfo generic = method.MakeGenericMethod(typEntityZajisteni);
                    var objres = generic.Invoke(null, new object[] { db_dravidor, df.Where, df.Order, codeLanguage });
                    result = ((System.Collections.IEnumerable)objres).Cast<Zajisteni>().ToList();
                }
                else
                {

                    // With no type selected, the base ZajisteniPure list is loaded and no order is
                    // passed.
                    result = ZajisteniBll.GetList<ZajisteniPure>(db_dravidor, df.Where, null, codeLanguage).Cast<Zajisteni>().ToList();
                }
                return result;
            }
            else
            {
                // An empty filter is reported both as an info error and through FilterEmpty, and
                // an empty list is returned.
                filtr.AddToFilterInfoError("Prázdný filtr.");
                filtr.FilterEmpty = true;
            }

            return new List<Zajisteni>();
        }
        #endregion

        #region private methods

        /// <summary>
        /// Adds up to two ANDed NOT IN groups on the state column. When both conditions hold, the
        /// second group repeats a subset of the first.
        /// </summary>
        private void ProcessStavZajisteni(ZajisteniFiltr filtrZajisteni, DataFilter dataFilter)
        {
            // pokud je fitr "Pouze nesparovane" jinak algoritmus vraci i sparovane
            if (!filtr.VcetneZneplatnenychASparovanych)
            {
                // These three states are excluded unless the filter asks to include invalidated
                // and paired records.
                List<object> lst = new List<object> { (int)SkupinyZajisteni_StavyZajisteni.StavZajisteni_Sparovano, (int)SkupinyZajisteni_StavyZajisteni.StavZajisteni_Zruseno, (int)SkupinyZajisteni_StavyZajisteni.StavZajisteni_Zneplatneno };
                UpdateDataFilterByListOfStavZajisteni(dataFilter, lst);
            }
            if (filtrZajisteni.InSparovani == "1")
            {
                // During pairing ("1"), paired and cancelled states are excluded even if the flag
                // above let them through.
                List<object> lst = new List<object> { (int)SkupinyZajisteni_StavyZajisteni.StavZajisteni_Sparovano, (int)SkupinyZajisteni_StavyZajisteni.StavZajisteni_Zruseno };
                UpdateDataFilterByListOfStavZajisteni(dataFilter, lst);
            }

        }

        /// <summary>
        /// The NOT IN list (states left out) goes through a bracketed temporary filter, so it is added as one AND term.
        /// </summary>
        private void UpdateDataFilterByListOfStavZajisteni(DataFilter dataFilter, List<object> idStavuZajisteni)
        {
            // The state column is resolved on every call; the list items are boxed ints passed
            // straight to w_NOT_IN.
            string nameColumIdStav = DataHelper<Zajisteni>.GetColumnName_By_Property<int?>(z => z.StavZajisteniId);

            // Reuses the shared dfTmp field, so any earlier temporary content is discarded.
            dfTmp = new DataFilter(dbLW);
            dfTmp.w_OPEN_BRACKET();
            dfTmp.w_NOT_IN(nameColumIdStav, idStavuZajisteni);
            dfTmp.w_CLOSE_BRACKET();
            dataFilter.w_AND();
            dataFilter.w_EXPRESSION(dfTmp.Where);
        }

        /// <summary>
        /// Null values add nothing. Strings become LIKE terms only when non-empty and not Cokoli.
        /// Any other value becomes an equality, e.g. an int 3 gives AND &lt;column&gt; = 3.
        /// </summary>
        private void AddValueToDataFilter(DataFilter dataFilter, string columnName, object value)
        {
            if (value != null)
            {
                if (value is string)
                {
                    string strVal = (string)value;
                    if ((strVal.Length > 0) && (!Cokoli(strVal)))
                    {
                        dataFilter.w_AND();
                        dataFilter.w_LIKE(columnName, strVal);
                    }
                }
                else
                {
                    dataFilter.w_AND();
                    dataFilter.w_EQUAL(columnName, value);
                }
            }
        }

        /// <summary>
        /// A single item goes through AddValueToDataFilter, so a one-item list gets the same null
        /// and string handling as a plain value.
        /// </summary>
        private void AddValueListToDataFilter<T>(DataFilter dataFilter, string columnName, List<T> values)
        {
            if ((values != null) && (values.Count > 0))
            {
                if (values.Count == 1)
                {
                    AddValueToDataFilter(dataFilter, columnName, values[0]);
                }
                else
                {
                    // Two or more items become one IN term; the list is passed to the filter
                    // unchanged.
                    dataFilter.w_AND();
                    dataFilter.w_IN<T>(columnName, values);
                }
            }
        }

        /// <summary>
        /// The property name is resolved to a column through T's mapping, then the value is handled
        /// by the non-generic overload.
        /// </summary>
        private void AddValueToDataFilter<T>(DataFilter dataFilter, string propertyname, object value)
            where T : NORSATIX.Isor.Common.Data.ZakladniEntita
        {
            AddValueToDataFilter(dataFilter, DataHelper.GetColumnName_By_PropertyName<T>(propertyname), value);
        }

        /// <summary>
        /// Resolves partners, then zajisteni ids, and adds AND colName_IdZajisteni IN (...) to
        /// dataFilter. It returns true when all three search fields are empty or Cokoli, or when
        /// the term was added. It returns false with a warning when no partner or no zajisteni
        /// matched. columnNameofZajisteniId is used only in the lookup query; the added IN term
        /// always uses colName_IdZajisteni.
        /// </summary>
        private bool UpdateDataFilterByPartners<T>(
            DBLib db_dravidor,
            DataFilter dataFilter,
            string columnNameofZajisteniId,
            string prijmeni, string jmeno, string RCICO, string columnNameofPartnerId,
            string maxCountExceededMessageSubject, string userName
            )
        {
            // Stays true unless a lookup finds nothing.
            bool ret = true;

            prijmeni = Normalize(prijmeni);
            jmeno = Normalize(jmeno);
            RCICO = Normalize(RCICO);
            // Nothing to search for, so the filter is left unchanged and the caller continues.
            if (Cokoli(prijmeni) && Cokoli(jmeno) && Cokoli(RCICO))
            {
                return ret;
            }

            // The partner lookup also receives userName.
            partnerIds = ZajisteniBll.GetPartnerIds(db_dravidor, prijmeni, jmeno, RCICO, userName);
            // The assignment stores the count in the field and tests it in one step.
            if ((partnerIdsCount = partnerIds.Count) > 0)
            {
                // Example: 350 matching partners add a warning, and only the first 200 ids in list
                // order go into the IN list of the lookup query.
                if (partnerIdsCount > 200)
                {
                    filtr.AddToFilterInfoWarning(string.Format("Parametrům vyhledávaných {0} vyhovovalo více než 200 záznamů, ale bylo použito jen prvních 200."
                        , string.IsNullOrEmpty(maxCountExceededMessageSubject) ? "partnerů" : maxCountExceededMessageSubject
                        ));
                    // hodnota ColName_..Id by se database nemela nachazet v seznamu partnersIds a proto se nezkontroluje, zda zajisteni neni vlastnene nebo obhospodarovane
                    // nebo dokonce nemuze byt stazeno pod jinou pobockou
                    zajisteniIds = ZajisteniBll.GetList<T, long>(
                        dbLW,
                        columnNameofZajisteniId,
                        string.Format("{0} IN ({1}) AND {2} IN (SELECT ID_ZAJISTENI FROM ZAJISTENI WHERE ISACTIVE = 1 AND HISTORIE_PLATNOST_DO IS NULL)"
                        , columnNameofPartnerId, string.Join(",", partnerIds.ConvertAll(ss => ss.ToString()).Take(200).ToArray()), columnNameofZajisteniId
                        ),
                        null,
                        true);
                }
                else
                {
                    zajisteniIds = ZajisteniBll.GetList<T, long>(
                        dbLW,
                        columnNameofZajisteniId,
                        string.Format("{0} IN ({1}) AND {2} IN (SELECT ID_ZAJISTENI FROM ZAJISTENI WHERE ISACTIVE = 1 AND HISTORIE_PLATNOST_DO IS NULL)"
                        , columnNameofPartnerId, string.Join(",", partnerIds.ConvertAll(ss => ss.ToString()).ToArray()), columnNameofZajisteniId
                        ),
                        null,
                        true);
                }

                if (zajisteniIds.Count > 0)
                {
                    // The zajisteni ids are capped at 200 the same way, with their own warning,
                    // before being added as an IN term.
                    if (zajisteniIds.Count > 200)
                    {
                        filtr.AddToFilterInfoWarning(string.Format("Parametrům vyhledávaných zajištění vyhovovalo více než 200 záznamů, ale bylo použito jen prvních 200."));
                        dataFilter.w_AND();
                        dataFilter.w_IN(colName_IdZajisteni, zajisteniIds.Cast<object>().Take(200).ToList());
                    }
                    else
                    {
                        dataFilter.w_AND();
                        dataFilter.w_IN(colName_IdZajisteni, zajisteniIds.Cast<object>().ToList());
                    }
                }
                else
                {
                    // Partners were found but none is linked to an active current zajisteni of
                    // this entity, so the caller returns an empty result.
                    filtr.AddToFilterInfoWarning(string.Format("Parametrům vyhledávaných zajištění podle {0} nevyhovoval žádný záznam."
                        , string.IsNullOrEmpty(maxCountExceededMessageSubject) ? "partnerů" : maxCountExceededMessageSubject
                        ));
                    ret = false;
                }
            }
            else
            {
                // No partner matched the name and RC/ICO fields; maxCountExceededMessageSubject
                // names the partner kind in the message, defaulting to "partnerů".
                filtr.AddToFilterInfoWarning(string.Format("Parametrům vyhledávaných {0} nevyhovoval žádný záznam."
                    , string.IsNullOrEmpty(maxCountExceededMessageSubject) ? "partnerů" : maxCountExceededMessageSubject
                    ));
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Thin wrapper over HelperCommon.SearchCokoli; a true result makes a search value add no
        /// condition.
        /// </summary>
        private bool Cokoli(string val)
        {
            return HelperCommon.SearchCokoli(val);
        }

        /// <summary>
        /// Every text value is passed through this normalization before it is tested or added to a
        /// filter.
        /// </summary>
        private string Normalize(string val)
        {
            return HelperCommon.NormalizeSearchString(val);
        }

        #endregion
    }
}
