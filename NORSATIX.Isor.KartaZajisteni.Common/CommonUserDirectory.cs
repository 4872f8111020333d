using System.Collections.Generic;
using System.Linq;
using Db = cz.belletix.isor.Frame.Db;
using NORSATIX.Isor.Common.DRAVIDOR;
using NORSATIX.Isor.Common.Utils;

namespace NORSATIX.Isor.KartaZajisteni.Common
{
    public static class CommonUserDirectory
    {
        /// <summary>
        /// Vrací seznam rolí přidělených danému uživateli.
        /// </summary>
        /// <param name="userId">Id uživatele</param>
        /// <returns>Seznam všech rolí uživatele</returns>
        public static List<Role> GetRolesForUser(int userId)
        {
            List<Role> roles;

            UserDirectory.GetRolesForUser(Db.GetConnectionDB(), userId, null, out roles);

            return roles;
        }

        /// <summary>
        /// Metoda vrací, zda je uživatel v dané roli z ESS/MIMEMEX UserDirectory
        /// </summary>
        /// <param name="userId">ID uživatele</param>
        /// <param name="kodRole"></param>
        /// <returns>Příznak zda je uživatel v dané roli</returns>
        public static bool IsInRole(long userId, string kodRole)
        {
            // The id is cast to int, so values above int.MaxValue overflow before the lookup.
            var roles = new List<Role>(GetRolesForUser((int)userId));

            // PorovnejStringy returning 0 means the codes are equal. The role matches when any of
            // the user's codes is equal.
            return roles.Exists(r => r.Code.PorovnejStringy(kodRole) == 0);
        }

        /// <summary>
        /// With inAll false, holding any one listed role is enough. With inAll true, every listed
        /// role is required, so an empty list returns true.
        /// </summary>
        public static bool IsInRoles(long userId, IEnumerable<string> kodyRoli, bool inAll)
        {
            var uzivatelskeRole = new List<string>(GetRolesForUser((int)userId).Select(r => r.Code));
            if (!inAll)
            {
                return uzivatelskeRole.Intersect(kodyRoli, new StringEqualityComparer()).Any();
            }

            return !kodyRoli.Except(uzivatelskeRole, new StringEqualityComparer()).Any();
        }

        /// <summary>
        /// Metoda vrací uživatele z ESS/MIMEMEX UserDirectory
        /// </summary>
        /// <param name="userId">ID uživatele</param>
        /// <returns></returns>
        public static Uzivatel GetUser(long userId)
        {
            Uzivatel uzivatel = null;
            User user;

            bool ok = UserDirectory.GetUser(Db.GetConnectionDB(), (int)userId, out user);
            if (ok)
                uzivatel = MapUzivatel(user);

            return uzivatel;
        }

        private static Uzivatel MapUzivatel(User user)
        {
            Uzivatel uzivatel = null;
            if (!ReferenceEquals(user, null))
            {
                uzivatel = new Uzivatel { Id = user.Id, UzivatelskeJmeno = user.Name, Email = user.Email };
            }

            return uzivatel;
        }
    }
}
