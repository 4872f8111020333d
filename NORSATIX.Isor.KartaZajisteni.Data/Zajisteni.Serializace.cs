/*
 * Works out which concrete collateral class a record belongs to. It does this either by loading a
 * lightweight ZajisteniPure from the database and reading its type id, or straight from a
 * SkupinyZajisteni_Typy value through one large switch. It also writes a fixed set of base
 * properties into a SerializationInfo for ISerializable and copies values from a
 * ZajisteniSerializable back onto the entity. It defines the flags enum for save modes, where Vse
 * is zero and HlidatTextHistorie shares the value 4 with Nahradila, so the two cannot be told
 * apart. Finally, it reads the editor of a record with a parameterised query and adds small
 * private helpers.
 */
using System;

using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using NORSATIX.Isor.KartaZajisteni.Data.Common;
using NORSATIX.Isor.KartaZajisteni.Common;

using cz.belletix.db;
using NORSATIX.Isor.Common.Utils;
using System.Runtime.Serialization;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    /// <summary>
    /// Bázová třída pro zajištění.
    /// </summary>
    public abstract partial class Zajisteni : KZ_ZakladniEntita, ISerializable
    {
        // Public section.....
        #region Public methods...

        /// <summary>
        /// Konstanta pro ověření formátu čísla pro zajištění
        /// </summary>
        public static readonly string cKodZajisteniRegexPattern = @"^(COL/)\w{3}(/\d{4}/\d{2}/)(\d{6})$";

        /// <summary>
        /// Zámek pro LOCK
        /// </summary>
        private static object lockLock = new object();

        /// <summary>
        /// Získat ze zajištění jeho typ
        /// </summary>
        /// <param name="db_dravidor">Databáze</param>
        /// <param name="idZajisteni">id zajištění</param>
        /// <returns></returns>
        public static Type GetTypeOfZajisteni(DBLib db_dravidor, DBLib_Wrapper dbLibWrapper, long idZajisteni, string codeLanguage)
        {
            // Only the wrapper is checked here; db_dravidor is passed on as it is. The argument
            // given to ArgumentNullException is the whole message, so it ends up as the parameter
            // name.
            if (ReferenceEquals(null, dbLibWrapper))
            {
                throw new ArgumentNullException($"Argument 'dbLibWrapper' není definován.");
            }

            //inicializace zajištění - jen pro načtení typu
            var zajisteni = new ZajisteniPure(db_dravidor, dbLibWrapper, codeLanguage, idZajisteni);

            //Načte se jaký typ zajištění je potřeba
            if (zajisteni.IsLoaded == false)
            {

                // A failed load is reported in one of two ways: the exception captured by
                // ZajisteniPure is rethrown when there is one, otherwise its ErrorInfo text is
                // wrapped in a plain Exception.
                if (!ReferenceEquals(null, zajisteni.LastError))
                {
                    throw zajisteni.LastError;
                }
                else
                {
                    throw new Exception(zajisteni.ErrorInfo);
                }
            }

            // Reached only after a successful load. TypZajisteniId is nullable, so .Value throws
            // InvalidOperationException if the loaded row has no type. The number is cast to the
            // enum without a check, so an id with no matching member falls through to the default
            // branch of the overload below and throws there.
            return GetTypeOfZajisteni((SkupinyZajisteni_Typy)zajisteni.TypZajisteniId.Value);
        }

        /// <summary>
        /// Vrací typ zajištění podle Typu zajištění
        /// </summary>
        /// <param name="tz">typ zajištění</param>
        /// <returns></returns>
        public static Type GetTypeOfZajisteni(SkupinyZajisteni_Typy tz)
        {

            // Every enum member listed here maps to exactly one class, and grouped cases share a
            // return. For example, FZ_Ucet_BU, CASTKA_RUCITEL and FZ_Ucet_Spoluecastnik all give
            // FinancniZajisteniUcet. Adding a new SkupinyZajisteni_Typy member without adding it
            // here makes both overloads throw for that type.
            switch (tz)
            {
                //CA
                case SkupinyZajisteni_Typy.CASTKA_ZMOCNEHO:
                case SkupinyZajisteni_Typy.CASTKA_PENEZNI_UCET:
                case SkupinyZajisteni_Typy.CASTKA_SPOLUDLUZNIK:
                case SkupinyZajisteni_Typy.CASTKA_RUCITEL:
                case SkupinyZajisteni_Typy.CASTKA_BBPP_A_PP_CLP:
                case SkupinyZajisteni_Typy.CASTKA_BBPP_SMLOUVA:
                case SkupinyZajisteni_Typy.CASTKA_BBPP_BANKOVNI_UCET:
                case SkupinyZajisteni_Typy.FZ_Ucet_BU:
                case SkupinyZajisteni_Typy.FZ_Ucet_TU:
                case SkupinyZajisteni_Typy.FZ_Ucet_SUR:
                case SkupinyZajisteni_Typy.FZ_Ucet_LUR:
                case SkupinyZajisteni_Typy.FZ_Ucet_BPV:
                case SkupinyZajisteni_Typy.FZ_Ucet_Ostatni:
                case SkupinyZajisteni_Typy.FZ_Ucet_Spoluecastnik:
                    return typeof(FinancniZajisteniUcet);
                //CP
                case SkupinyZajisteni_Typy.CP_AKCIE:
                case SkupinyZajisteni_Typy.CP_SLUSBA_NA_AKCII:
                case SkupinyZajisteni_Typy.CP_DRUZSTEVNI_PODIL:
                case SkupinyZajisteni_Typy.CP_OSTATNI_CP:
                case SkupinyZajisteni_Typy.FZ_CennePapiry_Podilovy_list:
                case SkupinyZajisteni_Typy.FZ_CennePapiry_Obligace:
                case SkupinyZajisteni_Typy.FZ_CennePapiry_Akcie:
                case SkupinyZajisteni_Typy.FZ_CennePapiry_Jine:
                    return typeof(FinancniZajisteniCennePapiry);

                //M
                case SkupinyZajisteni_Typy.M_DLUHOPIS_A_SBERNY_LIST:
                case SkupinyZajisteni_Typy.M_PATRO_V_BYT_DOMU:
                case SkupinyZajisteni_Typy.M_BYT:
                case SkupinyZajisteni_Typy.M_RODINNY_DUM:
                case SkupinyZajisteni_Typy.M_DRUZSTEVNI_BYT:
                case SkupinyZajisteni_Typy.M_BYTOVY_DUM:
                case SkupinyZajisteni_Typy.M_OSTATNI_OBYTNA_NEMOVITOST:
                case SkupinyZajisteni_Typy.M_KANCELAR:
                case SkupinyZajisteni_Typy.M_SKLAD:
                case SkupinyZajisteni_Typy.M_VYROBNI_HALA:
                case SkupinyZajisteni_Typy.M_OBCHOD:
                case SkupinyZajisteni_Typy.M_HOTEL:
                case SkupinyZajisteni_Typy.M_ADMINISTRATIVNI_BUDOVA:
                case SkupinyZajisteni_Typy.M_OBCHODNI_CENTRUM:
                case SkupinyZajisteni_Typy.M_OSTATNI_NEOBYTNA_NEMOVITOST:
                case SkupinyZajisteni_Typy.M_INFRASTRUKTURA:
                case SkupinyZajisteni_Typy.M_PRAVO_STAVBY:
                case SkupinyZajisteni_Typy.M_HOSPODARSKA_A_LESNI_USEDI:
                case SkupinyZajisteni_Typy.M_PLANOVANA_VYSTAVBA:
                case SkupinyZajisteni_Typy.M_POZEMEK_ZAHRADA_ZAST_ST_P:
                case SkupinyZajisteni_Typy.M_GARAZ:
                    return typeof(Nemovitost);
                //Movitosti
                case SkupinyZajisteni_Typy.M_AUTOBUS:
                case SkupinyZajisteni_Typy.M_NAKLADNI_A_SPORTOVNI_VOZIDLO:
                case SkupinyZajisteni_Typy.M_OSOBNI_AUTOMOBIL:
                case SkupinyZajisteni_Typy.M_JACHTA:
                case SkupinyZajisteni_Typy.M_LOD:
                case SkupinyZajisteni_Typy.M_MOTOCYKL:
                case SkupinyZajisteni_Typy.M_NAUSNICE:
                case SkupinyZajisteni_Typy.M_PRACOVNI_STOJ_NA_PC:            
                case SkupinyZajisteni_Typy.DMS_JINA_MOVITOST:            
                
                    return typeof(Movitost);
                //P
                case SkupinyZajisteni_Typy.P_POHLEDAVKA:
                case SkupinyZajisteni_Typy.P_SBIRKA_KUPONU:
                case SkupinyZajisteni_Typy.P_POZASTAVENI_UCTU:
                case SkupinyZajisteni_Typy.P_ZASTAVA_SPLATEK_UVERU:
                case SkupinyZajisteni_Typy.P_POHLEDAVKA_S_DOB_1_ROK:
                case SkupinyZajisteni_Typy.P_POHLEDAVKA_S_DOB_VICE_1_ROK:
                case SkupinyZajisteni_Typy.P_POHLEDAVKA_K_AKONTAŘNÍM_ÚVĚRŮM:                        
                // The DMS_ "other" entries join the group they sit in: DMS_JINA_POHLEDAVKA gives
                // Pohledavka, just as DMS_JINA_MOVITOST gives Movitost and DMS_JINE_POJISTENI
                // gives Pojisteni.
                case SkupinyZajisteni_Typy.DMS_JINA_POHLEDAVKA:             
                    return typeof(Pohledavka);
                //POJ
                case SkupinyZajisteni_Typy.POJIST_POLOZKA_ZAJISTENI:
                case SkupinyZajisteni_Typy.POJIST_ZIVOTNI_POJ:
                case SkupinyZajisteni_Typy.POJIST_OSTATNI_POJ:
                case SkupinyZajisteni_Typy.POJIST_COP_OP_KARETA:
                case SkupinyZajisteni_Typy.POJIST_COP_OP_KARETA_DO_50_MIL_KC:
                case SkupinyZajisteni_Typy.POJIST_COP_OP_KARETA_NAD_50_MIL_KC:
                case SkupinyZajisteni_Typy.POJIST_COP_OP_KARETA_50_MILIONU:
                case SkupinyZajisteni_Typy.POJIST_COP_OP_KARETA_150_MILIONU:
                case SkupinyZajisteni_Typy.POJIST_COP_OP_KARETA_350_MILIONU:
                case SkupinyZajisteni_Typy.DMS_JINE_POJISTENI:
                    return typeof(Pojisteni);

                //S
                case SkupinyZajisteni_Typy.S_OSTATNI:
                case SkupinyZajisteni_Typy.S_OBCHODNI:
                case SkupinyZajisteni_Typy.S_BLANKO:
                case SkupinyZajisteni_Typy.S_CESKA_SPORITELNA_1:
                case SkupinyZajisteni_Typy.S_KB_1:
                case SkupinyZajisteni_Typy.S_CSOB_1:
                case SkupinyZajisteni_Typy.SM_Avalista:
                case SkupinyZajisteni_Typy.SM_Vystavce_BS:
                case SkupinyZajisteni_Typy.SM_Vystavce_BT:
                case SkupinyZajisteni_Typy.SM_Vystavce_VS:
                case SkupinyZajisteni_Typy.SM_Vystavce_VT:
                case SkupinyZajisteni_Typy.SM_Vexl:
                    return typeof(Smenka);

                //BZ
                case SkupinyZajisteni_Typy.BZ_CESKA_SPORITELNA_5:
                case SkupinyZajisteni_Typy.BZ_KOMERCNI_BANKA_5:
                case SkupinyZajisteni_Typy.BZ_CSOB_5:
                case SkupinyZajisteni_Typy.BZ_OSTATNI_5:
                case SkupinyZajisteni_Typy.BZ_KOMERCNI_BANKA_3:
                case SkupinyZajisteni_Typy.BZ_OSTATNI:
                case SkupinyZajisteni_Typy.BZ_CESKA_SPORITELNA_3:
                case SkupinyZajisteni_Typy.BZ_CSOB_3:
                case SkupinyZajisteni_Typy.BANKOVNI_ZARUKA_GE_MONEY:         
                // Similar names can land in different classes: BLANKO returns BankovniZaruka,
                // while S_BLANKO further up returns Smenka.
                case SkupinyZajisteni_Typy.BLANKO:       
                case SkupinyZajisteni_Typy.ZR_BZ:
                case SkupinyZajisteni_Typy.ZR_BZ_BTA:
                case SkupinyZajisteni_Typy.ZR_BZ_VTA:
                case SkupinyZajisteni_Typy.ZR_BZ_vc_eskont:
                case SkupinyZajisteni_Typy.ZR_PU_BZ:
                case SkupinyZajisteni_Typy.ZR_PU_BZ_BTA:
                case SkupinyZajisteni_Typy.ZR_PU_BZ_VTA:
                case SkupinyZajisteni_Typy.ZR_BZAO:
                case SkupinyZajisteni_Typy.ZR_UUDP_BZUEK:
                    return typeof(BankovniZaruka);

                //Ruceni
                case SkupinyZajisteni_Typy.RUCENI_NEOMEZENE:
                case SkupinyZajisteni_Typy.RUCENI_OMEZENE:
                case SkupinyZajisteni_Typy.RUCENI_RUCITEL_REDITEL:
                case SkupinyZajisteni_Typy.RUCENI_ZAHRANICNI:
                case SkupinyZajisteni_Typy.RUCENI_BONIFIKACE:
                case SkupinyZajisteni_Typy.ZR_Ruceni:
                case SkupinyZajisteni_Typy.ZR_P_prevz_odpov:
                case SkupinyZajisteni_Typy.ZR_P_priste_plneni:
                case SkupinyZajisteni_Typy.ZR_PR_komanditisty:
                case SkupinyZajisteni_Typy.ZR_Ruceni_ostatni:
                    return typeof(Ruceni);

                //Financni zaruka
                case SkupinyZajisteni_Typy.FINANCNI_ZARUKA_TUZEMSKA:
                // ZR_Platebni_ucet maps to FinancniZaruka and not to FinancniZajisteniUcet,
                // despite the account-like name.
                case SkupinyZajisteni_Typy.ZR_Platebni_ucet:
                    return typeof(FinancniZaruka);
                case SkupinyZajisteni_Typy.STATNI_ZARUKA_TUZEMSKA:
                case SkupinyZajisteni_Typy.STATNI_ZARUKA_ZAHRANICNI:
                case SkupinyZajisteni_Typy.ZR_SU_Zaruka_zakon:
                case SkupinyZajisteni_Typy.ZR_SU_Zaruka_ostatni:
                    return typeof(StatniZaruka);
                case SkupinyZajisteni_Typy.SPOLUDLUZNIK:
                case SkupinyZajisteni_Typy.ZR_Spoludluznik:
                    return typeof(Spoludluznik);

                //--------------------------- Ostatní zajištění 
                case SkupinyZajisteni_Typy.ZASTAVA_KUDS:
                case SkupinyZajisteni_Typy.VYNOS:
                case SkupinyZajisteni_Typy.PRIKAZ_K_INKASU:
                case SkupinyZajisteni_Typy.PLNA_MOC:
                case SkupinyZajisteni_Typy.MANDAT:
                case SkupinyZajisteni_Typy.SMLOUVA:
                case SkupinyZajisteni_Typy.PANCIRENKA:
                case SkupinyZajisteni_Typy.OSTATNI_CM:
                case SkupinyZajisteni_Typy.OSTATNI:
                // NEDEFINOVANE is handled like any other type and gives OstatniZajisteni, so an
                // "undefined" type does not raise the exception below.
                case SkupinyZajisteni_Typy.NEDEFINOVANE:           
                case SkupinyZajisteni_Typy.DMS_POVOD_POUZITI_OSTATNI_DEFAULT:
                    return typeof(OstatniZajisteni);
                default:
                    // For a value cast from a number with no enum member, the interpolation prints
                    // the bare number. For example, (SkupinyZajisteni_Typy)9999 produces "Tento
                    // 9999 typ zajištění nebyl nalezen".
                    throw new Exception($"Tento {tz} typ zajištění nebyl nalezen");
            }

        }

        #endregion

        /// <summary>
        /// Writes 32 entries in a fixed order, each keyed by the name
        /// MembersOf&lt;Zajisteni&gt;.GetName returns for a property expression rather than by a
        /// string literal. The set is Id, IsActive and LastModified plus the collateral fields.
        /// ArvMenaId, NcvMenaId, HrlMenaId and HistorieUlohaId are not among them, although
        /// NamapujZajisteniSerializable copies those four. Any reader of this data must use the
        /// same key names.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.Id), this.Id);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.IsActive), this.IsActive);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.LastModified), this.LastModified);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.SparovanaS), this.SparovanaS);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.SparovanaSKod), this.SparovanaSKod);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.KodZajisteni), this.KodZajisteni);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.TypZajisteniId), this.TypZajisteniId);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.SkupinaZajisteniId), this.SkupinaZajisteniId);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.MidasTSId), this.MidasTSId);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.CisloZajisteni), this.CisloZajisteni);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.Nazev), this.Nazev);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.KodLA), this.KodLA);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.StavZajisteniId), this.StavZajisteniId);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.ArvCZK), this.ArvCZK);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.ArvEUR), this.ArvEUR);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.RvCZK), this.RvCZK);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.RvEUR), this.RvEUR);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.NcvCZK), this.NcvCZK);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.NcvEUR), this.NcvEUR);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.HrlCZK), this.HrlCZK);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.HrlEUR), this.HrlEUR);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.Diskont), this.Diskont);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.Popis), this.Popis);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.UznatelnostBasel2), this.UznatelnostBasel2);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.AktualizujeId), this.AktualizujeId);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.DatumZacatkuAktualizace), this.DatumZacatkuAktualizace);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.CisloVerze), this.CisloVerze);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.EditovalId), this.EditovalId);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.DatumEditace), this.DatumEditace);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.HistoriePlatnostOd), this.HistoriePlatnostOd);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.HistoriePlatnostDo), this.HistoriePlatnostDo);
            info.AddValue(MembersOf<Zajisteni>.GetName(t => t.IdPlace), this.IdPlace);
        }

        #region ISerializable Members

        /// <summary>
        /// The explicit interface member only forwards to the public method, so the serializer and
        /// direct callers produce identical entries.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        #endregion

        /// <summary>
        /// Virtual so that derived classes can map their own fields on top of these. Id, IsActive
        /// and LastModified are not copied and keep their current values on this instance. Every
        /// other field listed is overwritten, even when the source value is null, except the two
        /// guarded below.
        /// </summary>
        public virtual void NamapujZajisteniSerializable(ZajisteniSerializable zas)
        {
            this.SparovanaS = zas.SparovanaS;
            this.SparovanaSKod = zas.SparovanaSKod;
            this.KodZajisteni = zas.KodZajisteni;
            this.TypZajisteniId = zas.TypZajisteniId;
            this.SkupinaZajisteniId = zas.SkupinaZajisteniId;
            this.MidasTSId = zas.MidasTSId;
            this.CisloZajisteni = zas.CisloZajisteni;
            this.Nazev = zas.Nazev;
            this.KodLA = zas.KodLA;
            this.StavZajisteniId = zas.StavZajisteniId;
            this.ArvCZK = zas.ArvCZK;
            this.ArvEUR = zas.ArvEUR;
            this.ArvMenaId = zas.ArvMenaId;
            this.RvCZK = zas.RvCZK;
            this.RvEUR = zas.RvEUR;
            this.NcvCZK = zas.NcvCZK;
            this.NcvEUR = zas.NcvEUR;
            this.NcvMenaId = zas.NcvMenaId;
            this.HrlCZK = zas.HrlCZK;
            this.HrlEUR = zas.HrlEUR;
            this.HrlMenaId = zas.HrlMenaId;
            this.Diskont = zas.Diskont;
            this.Popis = zas.Popis;
            this.UznatelnostBasel2 = zas.UznatelnostBasel2;
            // A null AktualizujeId in the source leaves the current value in place instead of
            // clearing it.
            if (zas.AktualizujeId != null) this.AktualizujeId = zas.AktualizujeId;
            this.DatumZacatkuAktualizace = zas.DatumZacatkuAktualizace;
            this.CisloVerze = zas.CisloVerze;
            this.EditovalId = zas.EditovalId;
            this.DatumEditace = zas.DatumEditace;
            this.HistoriePlatnostOd = zas.HistoriePlatnostOd;
            this.HistoriePlatnostDo = zas.HistoriePlatnostDo;
            // Same rule for HistorieUlohaId: it is copied only when the source has a value, so an
            // empty source keeps the existing task id.
            if (zas.HistorieUlohaId.HasValue) { this.HistorieUlohaId = zas.HistorieUlohaId; }
        }

        /// <summary>
        /// Zámek pro Uložení
        /// </summary>
        private static object saveLock = new object();

        /// <summary>
        ///     Enumerator pro určení způsobu ukládání
        /// </summary>
        [Flags]
        public enum ZpusobUlozeni : ushort
        {
            /// <summary>
            /// CELÝ
            /// </summary>
            Vse = 0,

            /// <summary>
            /// Poslán jen do LA
            /// </summary>
            LaD = 1,

            /// <summary>
            /// Uložen jen do (aktuální) báze, nevytváří se verze 
            /// </summary>
            JenBaseBezVerze = 2,

            /// <summary>
            /// Uložen za novou verzi - nahrazuje
            /// </summary>
            Nahradila = 4,

            /// <summary>
            /// Uložen za novou verzi - nahrazuje (hlídá se text historie)
            /// </summary>
            HlidatTextHistorie = Nahradila,

            /// <summary>
            /// Uložen do aktualní verze
            /// </summary>
            BezVerze = 8
        }

        /// <summary>
        /// Kontrola edituje
        /// </summary>
        /// <param name="db_kz">Databáze</param>
        /// <param name="IdZajisteni">Id zajištění</param>
        /// <returns>Edituje</returns>
        public static string Edituje(DBLib_Wrapper db_kz, long IdZajisteni)
        {
            // TO_CHAR turns the EDITOVAL column into text in the database, so the result can be
            // cast to string. The query matches on ID_ZAJISTENI only.
            var sql =
                @"SELECT TO_CHAR(EDITOVAL) FROM ZAJISTENI WHERE ID_ZAJISTENI = @ID";

            // The id is bound as a long parameter named ID on the wrapper's DBLib instead of being
            // put into the SQL text.
            var p = new ParameterCollection(db_kz.DBLib);
            p.AddLong("ID", IdZajisteni);

            // The (string) cast accepts a string or null. Any other result object, such as DBNull
            // if GetResult returns it for an empty column or a missing row, throws
            // InvalidCastException.
            return (string)db_kz.DBLib.GetResult(sql, p);
        }

        #region Private methods....

        //Compares the string as a identifier
        private bool MaStejnyKodZajisteni(ZajisteniPure zajisteni)
        {
            // Compares the two codes with ==. If the codes are strings, this is an ordinal,
            // case-sensitive comparison, and two null codes count as equal.
            return zajisteni.kodZajisteni == this.kodZajisteni;
        }

        /// <summary>
        /// Zjisteni typu zajištění podle jeho Id
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        private bool JeTypZajisteni(Ciselnik_TypZajisteni typ)
        {
            // typZajisteniId.Value throws InvalidOperationException while this entity has no type
            // id, so call this only after the type has been set.
            return (typ.Id == this.typZajisteniId.Value);
        }

        private static string PrevedNaText(long cislo)
        {
            // Uses the default long formatting, for example 42 becomes "42".
            return cislo.ToString();
        }

        private Supervize VytvorSupervizi()
        {
            // The new Supervize gets this entity's DRAVIDOR database, DbLibWrapper and
            // CodeLanguage, so it works against the same connection and language as the collateral
            // that created it.
            return new Supervize(this.DRAVIDOR, this.DbLibWrapper, this.CodeLanguage);
        }

        #endregion
    }
}
