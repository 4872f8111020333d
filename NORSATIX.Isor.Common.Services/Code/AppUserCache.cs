/*
 * Caches yes/no answers to whether a user is in a group for 15 minutes. Entries are keyed by a
 * fixed prefix, the user id and the group code, and are removed by key prefix, for one user or for
 * all users.
 */
using System;

namespace NORSATIX.Isor.Common.Services.Code
{
	public class AppUserCache : global::Utils.AppCache
	{
		private const string isUserInGroup = @"isUserInGroup";


		public static bool IsUserInGroup(long idUser, string userGroupCode, Func<bool> acquire)
		{
			// For user 5 and group code "ADMIN", the key is "isUserInGroup5ADMIN".
			var key = String.Format("{0}{1}{2}", isUserInGroup, idUser, userGroupCode);
			return Get<bool>(key, TimeSpan.FromMinutes(15), acquire);
		}

		public static void ClearIsUserInGroup(long idUser)
		{
			var cacheKey = string.Format("{0}{1}", isUserInGroup, idUser);
			ClearItems(key => key.StartsWith(cacheKey));
		}

		public static void ClearAllIsUserInGroupItems()
		{
			var cacheKey = string.Format("{0}", isUserInGroup);
			ClearItems(key => key.StartsWith(cacheKey));
		}
	}
}
