/*
 * Decides whether a user may perform a collateral card operation by comparing UserRoles with the
 * roles that the operation requires. HasUserRights maps the operation to its required roles with a
 * switch and grants access when the two lists share at least one code under
 * StringEqualityComparer. UserRoles must be filled before the first call.
 */
using System.Collections.Generic;
using System.Linq;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public class UserRights
    {
        /// <summary>
        /// Entries after KartaZajisteni_EditaceNCV_SV are aliases with the same underlying values,
        /// so passing Insert or WriteAccess reaches the KartaZajisteni_Zmena case. A new alias
        /// needs no new case, but a new base member needs one, or it is always denied.
        /// </summary>
        public enum UserOperations
        {
            KartaZajisteni_Ukonceni,
            KartaZajisteni_Vraceni,
            KartaZajisteni_Zmena,
            KartaZajisteni_Sparovani,
            KartaZajisteni_UvolneniZamku,
            KartaZajisteni_Zneplatneni,
            KartaZajisteni_Znovuaktivovani,
            KartaZajisteni_Supervize,
            KartaZajisteni_ZrusitSparovani,
            KartaZajisteni_EditaceNCV,
            KartaZajisteni_EditaceNCV_SV,
            Modifikace_zajisteni = KartaZajisteni_Zmena,
            Vytvoreni_zajisteni = KartaZajisteni_Zmena,
            WriteAccess = KartaZajisteni_Zmena,
            Insert = KartaZajisteni_Zmena,
            EDIT_OVERENI = KartaZajisteni_Zmena,
            Modifikace_neaktivni_verze_zajisteni = KartaZajisteni_Znovuaktivovani,
            Deaktivace_zajisteni = KartaZajisteni_Zneplatneni,
            Revertovani_ukonceneho_zajisteni = KartaZajisteni_Vraceni,
            Sparovani_zajisteni = KartaZajisteni_Sparovani,
            Zruseni_sparovani_zajisteni = KartaZajisteni_ZrusitSparovani,
            Ukonceni_zajisteni = KartaZajisteni_Ukonceni,
            Zajisteni_pro_supervizi = KartaZajisteni_Supervize,
            RegistraceZajisteni_EditaceNeurceneCenyKLimitu = KartaZajisteni_EditaceNCV,
            RegistraceZajisteni_EditaceNeurceneCenyVypracovani = KartaZajisteni_EditaceNCV_SV,
        }

        /// <summary>
        /// Holds the current user's role codes. If it is still null when HasUserRights runs,
        /// Intersect throws ArgumentNullException.
        /// </summary>
        public List<string> UserRoles;

        /// <summary>
        /// Metoda určuje, jestli aktuální user má právo danou operaci provést.
        /// </summary>
        /// <param name="operation">Operace, kterou chces provazdit</param>
        /// <returns></returns>
        public bool HasUserRights(UserOperations operation)
        {
            // Starts empty, so a value with no matching case returns false. Every named member has
            // a case, so only an integer cast outside the enum reaches that path.
            var requiredRoles = new List<string>();
            switch (operation)
            {
                case UserOperations.KartaZajisteni_Zmena:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.LoanAdmin,
                        KZ_Roles.Risk,
                        KZ_Roles.AccountOfficer,
                        KZ_Roles.CollateralManagement
                    };
                    break;
                // Supervision is limited to AccountOfficer, so a user holding only Risk or
                // LoanAdmin may change a card but cannot supervise it.
                case UserOperations.KartaZajisteni_Supervize:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.AccountOfficer
                    };
                    break;
                // Ukonceni, Sparovani, Zneplatneni and Znovuaktivovani need Special, while
                // Vraceni, UvolneniZamku and ZrusitSparovani need Admin.
                case UserOperations.KartaZajisteni_Ukonceni:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Special
                    };
                    break;
                case UserOperations.KartaZajisteni_Sparovani:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Special
                    };
                    break;
                case UserOperations.KartaZajisteni_Vraceni:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Admin
                    };
                    break;
                case UserOperations.KartaZajisteni_UvolneniZamku:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Admin
                    };
                    break;
                case UserOperations.KartaZajisteni_Zneplatneni:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Special
                    };
                    break;
                case UserOperations.KartaZajisteni_Znovuaktivovani:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Special
                    };
                    break;
                case UserOperations.KartaZajisteni_ZrusitSparovani:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.Admin
                    };
                    break;
                case UserOperations.KartaZajisteni_EditaceNCV:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.KZNCV
                    };
                    break;
                case UserOperations.KartaZajisteni_EditaceNCV_SV:
                    requiredRoles = new List<string>
                    {
                        KZ_Roles.KZNCV_SV
                    };
                    break;
            }

            // One shared role is enough. Example: with UserRoles = [MIMEMEX_COL_RISK], the
            // operation Insert maps to KartaZajisteni_Zmena, whose list contains Risk, so the
            // result is true; the same user asking for KartaZajisteni_Supervize gets false.
            return UserRoles.Intersect(requiredRoles, new StringEqualityComparer()).Count() > 0;
        }
    }
}
