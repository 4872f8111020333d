/*
 * Loads users and their group memberships from rm_user, rm_useringroup, rm_usergroup and
 * rm_usergrouptype, and turns the rows into User and Role objects through ToUser, ToUsers and
 * ToRoles. A membership counts only while sysdate lies between its validfrom and validto. Groups
 * whose type code is ESS_TEAM are treated as teams: GetUsersInTeam, GetUsersInSameGroup and
 * AreUsersInSameGroup look only at those groups, while GetRolesForUser leaves them out. Lists of
 * codes are bound as numbered parameters by AddInParameters instead of being written into the SQL
 * text.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Lists;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    class UserData
    {
        /// <summary>
        /// Vyhledá uživatele na základě parametrů.
        /// </summary>
        public static List<User> SearchUsers(DBLib db, List<SearchMask> Mask, int MaxCount)
        {
            List<User> users = new List<User>();

            ParameterCollection parameters = new ParameterCollection(db);
            // "where 1 =1" lets every filter below be appended the same way, as " and ...",
            // whatever the number of masks.
            string sql = @"select u.* from rm_user u where 1 =1 ";

            foreach (SearchMask mask in Mask)
            {
                // Filter codes are matched regardless of case. Any other code throws, so one
                // unsupported mask stops the whole search before any query runs.
                switch (mask.Code.ToUpper())
                {
                    // ID is an exact match, bound as an upper-cased string.
                    case "ID":
                        sql += " and u.iduser = @" + mask.Code ;
                        parameters.AddString(mask.Code, mask.Value.ToUpper());
                        break;
                    // This is a substring match that ignores case, because both the column and the
                    // value are upper-cased. The value is wrapped in % by SQL concatenation, so
                    // "abc" matches an authname of "xAbCy".
                    case "AUTHNAME":
                        sql += " and upper(u.authname) like '%'||@" + mask.Code.ToUpper() + "||'%'";
                        parameters.AddString(mask.Code, mask.Value.ToUpper());
                        break;
                    case "EMAIL":
                        sql += " and upper(u.email) like '%'||@" + mask.Code.ToUpper() + "||'%'";
                        parameters.AddString(mask.Code, mask.Value.ToUpper());
                        break;
                    default:
                        throw new Exception(string.Format("Atribut {0} není podporován", mask.Code));
                }
            }

            // The assembled SQL and MaxCount pass through DataUtils.GetSqlMaxCount, and the text
            // it returns is the query that runs.
            sql = DataUtils.GetSqlMaxCount(sql, MaxCount);
            DataTable dt = db.GetDataTable(sql, parameters);
            return ToUsers(dt);
        }

        /// <summary>
        ///  Získání informací o uživateli dle UserId
        /// </summary>
        /// <param name="db"></param>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public static User GetUser(DBLib db, int UserId)
        {
            User user = new User();
            // Ids of zero or below are rejected before any query is made.
            if (UserId<=0)
            {
                throw new Exception("UserId musí být větší než nula");
            }

            ParameterCollection parameters = new ParameterCollection(db);
            string sql = @"select u.* from rm_user u where iduser = @IDUSER";



            parameters.AddInt("IDUSER", UserId);
            DataTable dt = db.GetDataTable(sql, parameters);

            // Exactly one row is required. No row, or more than one, throws the same "not found"
            // exception.
            if (dt.Rows.Count == 1)
            {
                return ToUser(dt.Rows[0]);
            }
            else
            {
                throw new Exception("Uživatel nebyl nalezen");
            }
        }

        /// <summary>
        /// Převede data DataTable na seznam uživatelů.
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected static List<User> ToUsers(DataTable dt)
        {
            List<User> users = new List<User>();

            foreach (DataRow row in dt.Rows)
            {
                users.Add(ToUser(row));
            }

            return users;
        }


        protected static User ToUser(DataRow r)
        {
            User user = new User();
            // Convert.ToInt32 throws if iduser is DBNull, so every row passed in must carry an id.
            user.Id = Convert.ToInt32(r["iduser"]);
            // The name is built surname first. A DBNull part becomes an empty string, and Trim
            // removes the spare space: surname "Doe" with no first name gives "Doe".
            var name = r["surname"] + " " + r["firstname"] ;
            user.Name = name.Trim();
            // A missing email becomes an empty string, not null.
            user.Email = r["email"].ToString();
            return user;
        }

        /// <summary>
        /// Přidá hodnoty jako parametry a vrátí seznam jejich názvů pro klauzuli IN.
        /// </summary>
        private static string AddInParameters(ParameterCollection parameters, string prefix, List<string> values)
        {
            // For example, prefix "GROUP" with values ["A","B"] adds parameters GROUP0 and GROUP1
            // and returns "@GROUP0, @GROUP1". A null list adds nothing and returns an empty
            // string.
            List<string> names = new List<string>();
            if (values != null)
            {
                for (int i = 0; i < values.Count; i++)
                {
                    parameters.AddString(prefix + i, values[i]);
                    names.Add("@" + prefix + i);
                }
            }
            return string.Join(", ", names);
        }

        public static List<User> GetUsersInGroups(DBLib db, List<string> Group)
        {
            ParameterCollection parameters = new ParameterCollection(db);
            string _Group = AddInParameters(parameters, "GROUP", Group);

            // distinct removes duplicate rows when a user belongs to several of the listed groups.
            // The four selected columns are exactly the ones ToUser reads.
            string sql = @"SELECT distinct(u.iduser), u.surname, u.firstname, u.email
							FROM rm_useringroup i
							JOIN rm_usergroup g ON g.idusergroup = i.idusergroup
							JOIN rm_user u ON u.iduser = i.iduser
							WHERE g.code IN (" + _Group + @")
							AND SYSDATE BETWEEN i.validfrom AND i.validto";

            DataTable dt = db.GetDataTable("UsersInGroups", sql, parameters);
            return ToUsers(dt);
        }

        public static List<User> GetUsersInTeam(DBLib db, string Group)
        {
            ParameterCollection parameters = new ParameterCollection(db);
            // select * over the join still yields the iduser, surname, firstname and email columns
            // that ToUser reads by name.
            string sql = @"select *  from rm_user u, rm_useringroup ug, rm_usergroup g where u.iduser = ug.iduser and ug.idusergroup = g.idusergroup and sysdate between ug.validfrom and ug.validto and g.idusergrouptype = (select idusergrouptype from rm_usergrouptype where code='ESS_TEAM') and g.code = @GROUPX";
            parameters.AddString("GROUPX", Group);

            DataTable dt = db.GetDataTable(sql, parameters);
            return ToUsers(dt);
        }



        /// <summary>
        /// Získání rolí ve kterých je uživatel
        /// </summary>
        /// <param name="db"></param>
        /// <param name="UserId"></param>
        /// <param name="RoleType"></param>
        /// <returns></returns>
        public static List<Role> GetRolesForUser(DBLib db, int UserId, List<string> RoleType)
        {
            ParameterCollection parameters = new ParameterCollection(db);

            // The placeholders are built first. The IN filter is added to the SQL only for a
            // non-empty list; otherwise every role type except ESS_TEAM is returned.
            string _RoleType = AddInParameters(parameters, "ROLETYPE", RoleType);
            string sql = @"select g.*,  gt.code usergrouptypecode, gt.name usergrouptypename, gt.note usergrouptypenote from rm_user u, rm_useringroup ug, rm_usergroup g, rm_usergrouptype gt where u.iduser = ug.iduser and ug.idusergroup = g.idusergroup and sysdate between ug.validfrom and ug.validto and u.iduser = @USERID and g.idusergrouptype = gt.idusergrouptype and gt.code <> 'ESS_TEAM'" +
                (RoleType == null || RoleType.Count == 0 ? "" : (" and gt.code IN (" + _RoleType + @")"));
            // USERID is added after the ROLETYPE parameters; its name cannot clash with theirs
            // because those all end in an index.
            parameters.AddInt("USERID", UserId);

            DataTable dt = db.GetDataTable(sql, parameters);

            List<Role> roles = ToRoles(dt);

            return roles;
        }

        public static List<Role> ToRoles(DataTable dt)
        {
            List<Role> roles = new List<Role>();

			Role role;
			RoleType rt;
			foreach (DataRow r in dt.Rows)
			{
				role = new Role();
				// Code, name and note come from the group row itself. The role type comes from the
				// aliased usergrouptype columns selected in GetRolesForUser.
				role.Code = r["code"].ToString();
				role.Name = r["name"].ToString();
				role.Description = r["note"].ToString();

				rt = new RoleType();
				rt.Code = r["usergrouptypecode"].ToString();
				rt.Name = r["usergrouptypename"].ToString();
				rt.Description = r["usergrouptypenote"].ToString();
				role.RoleType = rt;

				roles.Add(role);
			}

            return roles;
        }

        /// <summary>
        /// Seznam uživatelů ve stejné skupině jako konkrétní user
        /// </summary>
        /// <param name="db"></param>
        /// <param name="UserId"></param>
        /// <param name="GroupType"></param>
        /// <returns></returns>
        public static List<User> GetUsersInSameGroup(DBLib db, int UserId, List<string> GroupType)
        {
            ParameterCollection parameters = new ParameterCollection(db);

            // Returns other users, never the given user, who hold a current membership in any
            // ESS_TEAM group the given user currently belongs to. The outer "in" test returns a
            // user who shares several teams only once.
            string sql = @"select u.* from rm_user u where u.iduser <> @USERID and u.iduser in (select ug1.iduser from rm_useringroup ug1 where sysdate between ug1.validfrom and ug1.validto and ug1.idusergroup in (select g2.idusergroup from rm_useringroup ug2, rm_usergroup g2 where ug2.iduser = @USERID and ug2.idusergroup = g2.idusergroup and sysdate between ug2.validfrom and ug2.validto and g2.idusergrouptype = (select idusergrouptype from rm_usergrouptype where code='ESS_TEAM') ) )";

            parameters.AddInt("USERID", UserId);
            DataTable dt = db.GetDataTable(sql, parameters);
            return ToUsers(dt);
        }

        /// <summary>
        /// Zjistí zda jsou uživatelé ve stejné skupině
        /// </summary>
        /// <param name="db"></param>
        /// <param name="FirstUserId"></param>
        /// <param name="SecondUserId"></param>
        /// <param name="GroupType"></param>
        /// <returns></returns>
        public static bool AreUsersInSameGroup(DBLib db, int FirstUserId, int SecondUserId, List<string> GroupType)
        {
            ParameterCollection parameters = new ParameterCollection(db);


            // Counts current memberships in groups that are ESS_TEAM groups of both users. rownum
            // = 1 limits the rows before counting, so the result is 0 or 1, and any shared team
            // gives 1.
            string sql = @"select count(*) from rm_useringroup ug1 where sysdate between ug1.validfrom and ug1.validto and  ug1.idusergroup in (select g2.idusergroup from rm_useringroup ug2, rm_usergroup g2 where ug2.iduser = @FIRSTUSERID and ug2.idusergroup = g2.idusergroup and sysdate between ug2.validfrom and ug2.validto and g2.idusergrouptype = (select idusergrouptype from rm_usergrouptype where code='ESS_TEAM') ) and  ug1.idusergroup in (select g2.idusergroup from rm_useringroup ug2, rm_usergroup g2 where ug2.iduser = @SECONDUSERID and ug2.idusergroup = g2.idusergroup and sysdate between ug2.validfrom and ug2.validto and g2.idusergrouptype = (select idusergrouptype from rm_usergrouptype where code='ESS_TEAM') ) and rownum = 1";

            parameters.AddInt("FIRSTUSERID", FirstUserId);
            parameters.AddInt("SECONDUSERID", SecondUserId);
            return db.GetLongResult(sql, parameters) > 0;
        }






    }
}
