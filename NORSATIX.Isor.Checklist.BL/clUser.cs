/*
 * Answers user-group membership questions from RM_USERINGROUP, counting a membership only while
 * the database's current time lies between its VALIDFROM and VALIDTO. Team checks treat any group
 * whose type code is ESS_TEAM as a team. Broader checks are built from narrower ones: the array
 * overload of IsUserInGroup runs the single-group query once per id, and
 * IsUserInSameTeamWithAnyUserInGroup loads group members and hands them to IsAnyUserInSameTeam,
 * which calls IsUsersInSameTeam once per member. The class keeps no state, and every method takes
 * the DBLib to query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using cz.belletix.db;

namespace NORSATIX.Isor.Checklist.BL
{
    public class clUser
    {
        /// <summary>
        /// Metoda vrací informace o uživatelské skupině
        /// </summary>
        public static DataTable GetUserGroup(DBLib aDb, long aIdUserGroup)
        {
            // Returns all columns of the matching group row. An unknown id gives an empty table,
            // not null.
            string sql =
                @"SELECT * FROM RM_USERGROUP WHERE IDUSERGROUP = @IDUG";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDUG", aIdUserGroup);

            DataTable result = new DataTable();
            aDb.FillDataTable(result, sql, pars);

            return result;
        }

        /// <summary>
        /// Metoda zjistí jestli je uživatel ve skupině.
        /// </summary>
        public static bool IsUserInGroup(DBLib aDb, long aIdUser, string aUserGroupCode)
        {
            // If no group has this code, the subquery gives no value and nothing matches, so the
            // count is 0 and the result is false.
            string sql =
                @"SELECT COUNT(1) FROM RM_USERINGROUP WHERE IDUSER = @IDUSER AND IDUSERGROUP = (SELECT IDUSERGROUP FROM RM_USERGROUP WHERE CODE = @UGCODE)
                  AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDUSER", aIdUser);
            pars.AddString("UGCODE", aUserGroupCode);

            return aDb.GetLongResult(sql, pars) > 0;
        }

        /// <summary>
        /// Metoda zjistí jestli je uživatel ve skupině.
        /// </summary>
        public static bool IsUserInGroup(DBLib aDb, long aIdUser, long aIdUserGroup)
        {
            string sql =
                @"SELECT COUNT(1) FROM RM_USERINGROUP WHERE IDUSER = @IDUSER AND IDUSERGROUP = @IDUG
                  AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDUSER", aIdUser);
            pars.AddString("IDUG", aIdUserGroup);

            return aDb.GetLongResult(sql, pars) > 0;
        }

        /// <summary>
        /// Metoda zjistí jestli je uživatel v alespoň v jedné skupině.
        /// </summary>
        public static bool IsUserInGroup(DBLib aDb, long aIdUser, long[] aIdUserGroups)
        {
            // Stops at the first group the user belongs to. For example, groups {5, 7, 9} with the
            // user only in 7 cost two queries. An empty array returns false.
            foreach (long idug in aIdUserGroups)
            {
                if (IsUserInGroup(aDb, aIdUser, idug))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Metoda zjistí jestli je uživatel v alespoň v jedné skupině kod které je v poli.
        /// </summary>
        public static bool IsUserInSameTeamWithAnyUserInGroup(DBLib aDb, long aIdUser, long[] aIdUserGroups)
        {
            // Group ids are longs, so their text form goes straight into the IN list. A user with
            // current membership in several of the groups appears once per membership.
            string sql = @"SELECT IDUSER FROM RM_USERINGROUP WHERE IDUSERGROUP IN ("
                            + string.Join(",", Array.ConvertAll(aIdUserGroups, Convert.ToString))
                            + ") AND SYSDATE BETWEEN VALIDFROM AND VALIDTO";
            DataTable dtInfo = new DataTable();
            aDb.FillDataTable(dtInfo, sql);
            // Each returned row costs one more team query, stopping at the first match.
            return IsAnyUserInSameTeam(aDb, aIdUser, dtInfo);
        }

        /// <summary>
        /// Metoda kontroluje zda jsou lidi v týmu. Nejdříve najde týmy obou uživatelů, následně zjistí jestli je dotaz ten samý.
        /// </summary>
        public static bool IsUsersInSameTeam(DBLib aDb, long aIdUser, long aIdTeamUser)
        {
            // Both memberships are joined on the same group, so the count is above 0 only when
            // both users currently belong to one common ESS_TEAM group. Passing the same id twice
            // gives true whenever that user is in any team.
            string sql =
                @"SELECT COUNT(1) FROM RM_USERINGROUP UIG
                  JOIN RM_USERGROUP UG ON (UIG.IDUSERGROUP = UG.IDUSERGROUP)
                  JOIN RM_USERGROUPTYPE UGT ON (UG.IDUSERGROUPTYPE = UGT.IDUSERGROUPTYPE)

                  JOIN RM_USERINGROUP UIG2 ON (UIG.IDUSERGROUP = UIG2.IDUSERGROUP)
                  JOIN RM_USERGROUP UG2 ON (UIG2.IDUSERGROUP = UG2.IDUSERGROUP)
                  JOIN RM_USERGROUPTYPE UGT2 ON (UG2.IDUSERGROUPTYPE = UGT2.IDUSERGROUPTYPE)

                  WHERE UIG.IDUSER = @IDUSER1 AND SYSDATE BETWEEN UIG.VALIDFROM AND UIG.VALIDTO AND UGT.CODE = 'ESS_TEAM'
                  AND UIG2.IDUSER = @IDUSER2 AND SYSDATE BETWEEN UIG2.VALIDFROM AND UIG2.VALIDTO AND UGT2.CODE = 'ESS_TEAM' ";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDUSER1", aIdUser);
            pars.AddLong("IDUSER2", aIdTeamUser);

            return aDb.GetLongResult(sql, pars) > 0;
        }

        public static List<long> GetAllUsersInSameTeamWithUser(DBLib aDb, long aIdUser)
        {
            // The subquery finds the user's current ESS_TEAM groups, and the outer query lists
            // each user currently in any of them once, the given user included. A user in no team
            // gets an empty list.
            string sql =
                @"SELECT DISTINCT IDUSER FROM RM_USERINGROUP WHERE SYSDATE BETWEEN VALIDFROM AND VALIDTO
                  AND IDUSERGROUP IN (SELECT UG.IDUSERGROUP FROM RM_USERINGROUP UIG
                  JOIN RM_USERGROUP UG ON (UG.IDUSERGROUP = UIG.IDUSERGROUP)
                  JOIN RM_USERGROUPTYPE UGT ON (UGT.IDUSERGROUPTYPE = UG.IDUSERGROUPTYPE) 
                  WHERE UIG.IDUSER = @IDU AND SYSDATE BETWEEN UIG.VALIDFROM AND UIG.VALIDTO AND UGT.CODE = 'ESS_TEAM')";
            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDU", aIdUser);
            DataTable dtUsers = new DataTable();
            aDb.FillDataTable(dtUsers, sql, pars);
            List<long> lstUsers = new List<long>();
            foreach (DataRow drUser in dtUsers.Rows)
            {
                lstUsers.Add(Convert.ToInt64(drUser["IDUSER"]));
            }
            return lstUsers;
        }

        /// <summary>
        /// Metoda zjistí jestli je uživatel v jednom z týmů zadaných uživatelů
        /// </summary>
        public static bool IsAnyUserInSameTeam(DBLib aDb, long aIdUser, DataTable aTeamUsers)
        {
            // The table needs an IDUSER column convertible to long. An empty table returns false.
            foreach (DataRow dr in aTeamUsers.Rows)
            {
                if (IsUsersInSameTeam(aDb, aIdUser, Convert.ToInt64(dr["IDUSER"])))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Metoda vrací všechny uživatele, kteří jsou ve skupině
        /// </summary>
        public static DataTable GetUsersInGroup(DBLib aDb, string aUserGroupCode)
        {
            DataTable dtUsers = new DataTable();
            // Filters on the group's code through RM_USERGROUP. DISPLAYNAME is
            // surname, a space, then first name.
            string sql = @"SELECT UG.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME DISPLAYNAME FROM RM_USERINGROUP UG 
                                    JOIN RM_USER U ON(UG.IDUSER = U.IDUSER)
                                    JOIN RM_USERGROUP G ON(UG.IDUSERGROUP = G.IDUSERGROUP) WHERE G.CODE = @UG
                                    AND SYSDATE BETWEEN UG.VALIDFROM AND UG.VALIDTO";

            // There is no ORDER BY, so rows come in whatever order the database returns.
            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddString("UG", aUserGroupCode);
            aDb.FillDataTable(dtUsers, sql, pars);

            return dtUsers;
        }

        /// <summary>
        /// Metoda vrací všechny uživatele, kteří jsou ve skupině
        /// </summary>
        public static DataTable GetUsersInGroup(DBLib aDb, long aIdUserGroup)
        {
            DataTable dtUsers = new DataTable();
            // Returns the same columns as the code-based overload but filters directly on the
            // group id, without joining RM_USERGROUP.
            string sql = @"SELECT UG.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME DISPLAYNAME FROM RM_USERINGROUP UG 
                                    JOIN RM_USER U ON(UG.IDUSER = U.IDUSER) WHERE UG.IDUSERGROUP = @IDUG
                                    AND SYSDATE BETWEEN UG.VALIDFROM AND UG.VALIDTO";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDUG", aIdUserGroup);
            aDb.FillDataTable(dtUsers, sql, pars);

            return dtUsers;
        }

        public static DataTable GetUsersInGroupWithoutUser(DBLib aDb, long aIdUserGroup, long aIdUserOut)
        {
            DataTable dtUsers = new DataTable();
            string sql = @"SELECT UG.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME DISPLAYNAME FROM RM_USERINGROUP UG 
                                    JOIN RM_USER U ON(UG.IDUSER = U.IDUSER) WHERE UG.IDUSERGROUP = @IDUG
                                    AND SYSDATE BETWEEN UG.VALIDFROM AND UG.VALIDTO AND U.IDUSER <> @IDU";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDUG", aIdUserGroup);
            pars.AddLong("IDU", aIdUserOut);

            aDb.FillDataTable(dtUsers, sql, pars);
            // The sort applies to DefaultView only. Rows stay in database order, so callers see
            // names sorted only when they read through the view.
            dtUsers.DefaultView.Sort = "DISPLAYNAME";
            return dtUsers;
        }

        /// <summary>
        /// Metoda vrací všechny uživatele, kteří jsou ve skupině
        /// </summary>
        public static string GetIdUsersInGroup(DBLib aDb, long aIdUserGroup)
        {
            // Joins the IDUSER values with commas, so rows 4, 9 and 12 give "4,9,12". An empty
            // group gives an empty string.
            DataTable dtUsers = GetUsersInGroup(aDb, aIdUserGroup);

            string idUsers = string.Empty;
            if (dtUsers.Rows.Count > 0)
            {
                foreach (DataRow dr in dtUsers.Rows)
                {
                    idUsers += idUsers.Length > 0 ? "," : "";
                    idUsers += dr["IDUSER"];
                }
            }
            return idUsers;
        }

        /// <summary>
        /// Metoda vrací všechny uživatele, kteří jsou ve skupinách                  
        /// </summary>
        public static DataTable GetUsersInGroups(DBLib aDb, string aUserGroupIds)
        {
            // Only parts that parse as long reach the SQL, rewritten from the parsed number. For
            // example, " 3, x,12" keeps 3 and 12. Other parts are dropped without error, and null
            // is treated as empty input.
            List<string> safeIds = new List<string>();
            foreach (string part in (aUserGroupIds ?? string.Empty).Split(','))
            {
                long id;
                if (long.TryParse(part.Trim(), out id))
                    safeIds.Add(id.ToString());
            }

            DataTable dtUsers = new DataTable();
            // DISTINCT lists each user once even with several memberships. The name column here is
            // called USERNAME rather than DISPLAYNAME, and rows are sorted by it.
            string sql = @"SELECT DISTINCT U.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME USERNAME FROM RM_USERINGROUP UG 
                                    JOIN RM_USER U ON(UG.IDUSER = U.IDUSER) WHERE UG.IDUSERGROUP IN (" + string.Join(",", safeIds) + ") " +
                                    "AND SYSDATE BETWEEN UG.VALIDFROM AND UG.VALIDTO ORDER BY USERNAME";

            aDb.FillDataTable(dtUsers, sql);

            return dtUsers;
        }
    }
}
