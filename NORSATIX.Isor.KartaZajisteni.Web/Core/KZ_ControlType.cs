/*
 * Lists the control types as an enum with implicit values counting up from zero, so Mismatch is 0
 * and EmptyControl is 19.
 */
namespace NORSATIX.Isor.KartaZajisteni.Web.Core
{
    public enum KZ_ControlType
    {
        /// <summary>
        /// Mismatch is the first member, so it is also the value of any unassigned field of this
        /// type.
        /// </summary>
        Mismatch,
        FinancniZajisteni_FinancniZajisteniUcet_BU_TU,
        FinancniZajisteni_FinancniZajisteniUcet_SpoluucastNaRiziku,
        FinancniZajisteni_FinancniZajisteniCennePapiry_PodilovyList,
        FinancniZajisteni_FinancniZajisteniCennePapiry,
        FinancniZajisteni_Ostatni,
        Movitost,
        Nemovitost,
        Pohledavka,
        Pojisteni,
        Smenka_Avaliste,
        Smenka_Vystavce,
        ZarukaRuceni_BankovniZaruka,
        ZarukaRuceni_Ruceni,
        ZarukaRuceni_StatniZarukaZeZakona,
        ZarukaRuceni_StatniZarukaOstatni,
        ZarukaRuceni_Spoludluznik,
        ZarukaRuceni_FinancniZaruka,
        OstatniZajisteni,
        EmptyControl
    }
}
