using System.Collections.Generic;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    /// <summary>
    /// Třída zajišťující specifické uživatelské operace
    /// </summary>
    public static class UzivatelBll
    {
        /// <summary>
        /// Vrátí zda má daný uživatel administrátorská práva
        /// </summary>
        /// <param name="idUzivatele">Id uživatele</param>
        /// <returns>true v případě že má administrátorská práva jinak false</returns>
        public static bool IsAdministrator(long idUzivatele)
        {
            // The id is cast to int unchecked. Values above int.MaxValue wrap around and would be
            // checked as another id.
            return CommonUserDirectory.IsInRole((int)idUzivatele, KZ_Roles.Admin);
        }

        /// <summary>
        /// Vrátí zda je uživatel speciální. Tato role je dána a kvůli tomu že má otevřena
        /// některá záložky dokumentů ve stavu automaticky akceptován
        /// </summary>
        /// <param name="idUzivatele">Id uživatele</param>
        /// <returns>true v případě že je speciální jinak false</returns>
        public static bool IsSpecialUser(long idUzivatele)
        {
            return CommonUserDirectory.IsInRole((int)idUzivatele, KZ_Roles.Special);
        }

        /// <summary>
        /// Vrátí kódy všech rolí přiřazených konkrétnímu uživateli
        /// </summary>
        /// <param name="idUzivatele">Id uživatele</param>
        /// <returns>List stringů</returns>
        public static List<string> GetUserRoles(long idUzivatele)
        {
            // Returns only the role codes, in the order the directory gives them. An empty list
            // means the user has no roles.
            var list = CommonUserDirectory.GetRolesForUser((int)idUzivatele);
            var stringList = new List<string>();

            foreach (var role in list)
            {
                stringList.Add(role.Code);
            }

            return stringList;
        }
    }
}
