/*
 * Maps a security's group and type to the kind of editing control to use, and that control kind to
 * the entity class it edits. GetEntityTypeBySkupinaAndTyp chains the two lookups. Missing values,
 * or a type of neuvedeno, give the Mismatch control, which maps to ZajisteniPure; unmatched types
 * in most groups fall back to a general control, while bill-of-exchange types and unlisted control
 * kinds throw NotSupportedException.
 */
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Web.Core
{
    /// <summary>
    /// Stateless; all members are static lookups.
    /// </summary>
    public class ControlTypeHelper
    {

        /// <summary>
        /// Vraci typ UC pro editaci dane entity na zaklade rodicovske oentity a jejiho typu.
        /// </summary>
        public static Type GetEntityTypeBySkupinaAndTyp(SkupinyZajisteni? skupinaZajisteni, SkupinyZajisteni_Typy? typZajisteni)
        {
            // For example FinancniZajisteni with FZ_Ucet_TU gives
            // FinancniZajisteni_FinancniZajisteniUcet_BU_TU, which then gives
            // typeof(FinancniZajisteniUcet).
            var controlType = GetControlTypeBySkupinaATyp(skupinaZajisteni, typZajisteni);

            return GetEntityTypeByControlType(controlType);
        }

        public static KZ_ControlType GetControlTypeBySkupinaATyp(SkupinyZajisteni? skupinaZajisteni, SkupinyZajisteni_Typy? typZajisteni)
        {
            // Checked before the switch, so neuvedeno never reaches a group-specific branch, and
            // both values are known to be present below.
            if (!skupinaZajisteni.HasValue || !typZajisteni.HasValue || typZajisteni == SkupinyZajisteni_Typy.neuvedeno)
            {
                return KZ_ControlType.Mismatch;
            }
            

            switch (skupinaZajisteni)
            {
                case SkupinyZajisteni.FinancniZajisteni:
                    // All of these account types share the BU_TU control, not only BU and TU.
                    if (typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_BU 
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_TU
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_SUR
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_LUR
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_BPV
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_Ostatni)
                    {
                        return KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU;
                    }

                    if (typZajisteni == SkupinyZajisteni_Typy.FZ_Ucet_Spoluecastnik)
                    {
                        return KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku;
                    }

                    if (typZajisteni == SkupinyZajisteni_Typy.FZ_CennePapiry_Podilovy_list)
                    {
                        return KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList;
                    }

                    // Bonds, shares and other securities share one control; unit certificates were
                    // split off just above.
                    if (typZajisteni == SkupinyZajisteni_Typy.FZ_CennePapiry_Obligace
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_CennePapiry_Akcie
                        || typZajisteni == SkupinyZajisteni_Typy.FZ_CennePapiry_Jine)
                    {
                        return KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry;
                    }

                    // Any other financial type, for example an unlisted account or security type,
                    // uses the general financial control.
                    return KZ_ControlType.FinancniZajisteni_Ostatni;

                case SkupinyZajisteni.Movitost:
                    return KZ_ControlType.Movitost;

                case SkupinyZajisteni.Nemovitost:
                    return KZ_ControlType.Nemovitost;

                case SkupinyZajisteni.Pohledavka:
                    return KZ_ControlType.Pohledavka;

                case SkupinyZajisteni.Pojisteni:
                    return KZ_ControlType.Pojisteni;

                case SkupinyZajisteni.Smenka:
                    // Bills of exchange must be an aval or one of the drawer types; any other type
                    // in this group throws instead of falling back.
                    if (typZajisteni == SkupinyZajisteni_Typy.SM_Avalista)
                    {
                        return KZ_ControlType.Smenka_Avaliste;
                    }

                    if (typZajisteni == SkupinyZajisteni_Typy.SM_Vystavce_BS
                        || typZajisteni == SkupinyZajisteni_Typy.SM_Vystavce_BT
                        || typZajisteni == SkupinyZajisteni_Typy.SM_Vystavce_VS
                        || typZajisteni == SkupinyZajisteni_Typy.SM_Vystavce_VT
                        || typZajisteni == SkupinyZajisteni_Typy.SM_Vexl)
                    {
                        return KZ_ControlType.Smenka_Vystavce;
                    }
                    throw new NotSupportedException("Unknown control type.");

                case SkupinyZajisteni.ZarukaRuceni:

                    // Every bank-guarantee variant, including those under the PU_ and UUDP
                    // prefixes, shares one control.
                    if (typZajisteni == SkupinyZajisteni_Typy.ZR_BZ
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_BZ_BTA
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_BZ_VTA
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_BZ_vc_eskont
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_PU_BZ
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_PU_BZ_BTA
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_PU_BZ_VTA
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_BZAO
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_UUDP_BZUEK)
                    {
                        return KZ_ControlType.ZarukaRuceni_BankovniZaruka;
                    }

                    if (typZajisteni == SkupinyZajisteni_Typy.ZR_Ruceni
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_P_prevz_odpov
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_P_priste_plneni
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_PR_komanditisty
                        || typZajisteni == SkupinyZajisteni_Typy.ZR_Ruceni_ostatni)
                    {
                        return KZ_ControlType.ZarukaRuceni_Ruceni;
                    }

                    // The two state-guarantee types get separate controls but both map to the
                    // StatniZaruka entity.
                    if (typZajisteni == SkupinyZajisteni_Typy.ZR_SU_Zaruka_zakon)
                    {
                        return KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona;
                    }
                    else if (typZajisteni == SkupinyZajisteni_Typy.ZR_SU_Zaruka_ostatni)
                    {
                        return KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni;
                    }
                    else if (typZajisteni == SkupinyZajisteni_Typy.ZR_Spoludluznik)
                    {
                        return KZ_ControlType.ZarukaRuceni_Spoludluznik;
                    }

                    if (typZajisteni == SkupinyZajisteni_Typy.ZR_Platebni_ucet)
                    {
                        return KZ_ControlType.ZarukaRuceni_FinancniZaruka;
                    }

                    // Any other guarantee type falls back to the general control rather than
                    // throwing.
                    return KZ_ControlType.OstatniZajisteni;

                default:
                    // Groups not handled above use the general control.
                    return KZ_ControlType.OstatniZajisteni;
            }
        }

        /// <summary>
        /// Several control kinds can share one entity class, for example both bill-of-exchange
        /// controls edit Smenka, so this mapping is not reversible.
        /// </summary>
        public static Type GetEntityTypeByControlType(KZ_ControlType controlType)
        {
            switch (controlType)
            {
                case KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_BU_TU:
                case KZ_ControlType.FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku:
                    return typeof(FinancniZajisteniUcet);

                case KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList:
                case KZ_ControlType.FinancniZajisteni_FinancniZajisteniCennePapiry:
                    return typeof(FinancniZajisteniCennePapiry);

                case KZ_ControlType.Movitost:
                    return typeof(Movitost);

                case KZ_ControlType.Nemovitost:
                    return typeof(Nemovitost);

                case KZ_ControlType.Pohledavka:
                    return typeof(Pohledavka);

                case KZ_ControlType.Pojisteni:
                    return typeof(Pojisteni);

                case KZ_ControlType.Smenka_Avaliste:
                case KZ_ControlType.Smenka_Vystavce:
                    return typeof(Smenka);

                case KZ_ControlType.ZarukaRuceni_BankovniZaruka:
                    return typeof(BankovniZaruka);

                case KZ_ControlType.ZarukaRuceni_Ruceni:
                    return typeof(Ruceni);

                case KZ_ControlType.ZarukaRuceni_StatniZarukaZeZakona:
                case KZ_ControlType.ZarukaRuceni_StatniZarukaOstatni:
                    return typeof(StatniZaruka);

                case KZ_ControlType.ZarukaRuceni_Spoludluznik:
                    return typeof(Spoludluznik);

                case KZ_ControlType.ZarukaRuceni_FinancniZaruka:
                    return typeof(FinancniZaruka);

                case KZ_ControlType.FinancniZajisteni_Ostatni:
                case KZ_ControlType.OstatniZajisteni:
                    // The general financial control and the general control both edit
                    // OstatniZajisteni.
                    return typeof(OstatniZajisteni);

                case KZ_ControlType.Mismatch:
                    // Returned whenever group or type was missing or neuvedeno.
                    return typeof(ZajisteniPure);

                default:
                    // Reached only by a control kind with no case above.
                    throw new NotSupportedException("Unexpected control type");
            }
        }
    }
}
