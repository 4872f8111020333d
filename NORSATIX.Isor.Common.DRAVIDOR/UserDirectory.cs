/*
 * Static wrappers around UserData lookups that catch every exception, log it and return false
 * instead of throwing, handing results back through out parameters. Each list or User out
 * parameter is set to a new empty object before the call, so a failing lookup leaves the caller
 * that empty value rather than null.
 */
using cz.belletix.db;
using log4net;
using NORSATIX.Isor.Common.DRAVIDOR;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class UserDirectory
    {
        /// <summary>
        /// Logger named after the declaring type, found by reflection, so entries carry
        /// UserDirectory's full type name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static bool SearchUser(DBLib db, List<SearchMask> Mask, int MaxCount, out List<User> User)
        {
            // Assigned first because an out parameter must be set on every path, including the
            // catch.
            User = new List<User>();
            try
            {
                User = UserData.SearchUsers(db, Mask, MaxCount);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public static bool GetUser(DBLib db, int UserId, out User User)
        {
            User = new User();
            try
            {
                User = UserData.GetUser(db, UserId);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Fetches one user per id, in order; the first exception ends the loop, so ids [1, 2, 3]
        /// with 2 failing return false with only user 1 in the list. An empty id list returns true
        /// and an empty list.
        /// </summary>
        public static bool GetUsers(DBLib db, List<int> UserId, out List<User> User)
        {
            User = new List<User>();
            try
            {
                foreach (int u in UserId)
                {
                    User.Add(UserData.GetUser(db, u));
                }
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public static bool GetUsersInGroups(DBLib db, List<string> Group, out List<User> User)
        {
            User = new List<User>();
            try
            {
                User = UserData.GetUsersInGroups(db, Group);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// Despite its name, Group here is a single team value passed to UserData.GetUsersInTeam.
        /// </summary>
        public static bool GetUsersInTeam(DBLib db, string Group, out List<User> User)
        {
            User = new List<User>();
            try
            {
                User = UserData.GetUsersInTeam(db, Group);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public static bool GetRolesForUser(DBLib db, int UserId, List<string> RoleType, out List<Role> Role)
        {
            Role = new List<Role>();
            try
            {
                Role = UserData.GetRolesForUser(db, UserId, RoleType);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        public static bool GetUsersInSameGroup(DBLib db, int UserId, List<string> GroupType, out List<User> User)
        {
            User = new List<User>();
            try
            {
                User = UserData.GetUsersInSameGroup(db, UserId, GroupType);
                return true;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// False means either that the users share no group of the given types or that the lookup
        /// threw; callers cannot tell which.
        /// </summary>
        public static bool AreUsersInSameGroup(DBLib db, int FirstUserId, int SecondUserId, List<string> GroupType)
        {
            try
            {
                return UserData.AreUsersInSameGroup(db, FirstUserId, SecondUserId, GroupType);
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }
    }
}
