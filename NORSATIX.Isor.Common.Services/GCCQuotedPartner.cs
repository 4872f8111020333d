/*
 * Decides whether a user may see data tied to a quoted group, and manages who holds that right.
 * GroupCache keeps groups, found by group id or by partner id, in the application cache with an
 * absolute lifetime read from configuration. QuotedPartnerRights loads the active user and
 * user-group rights for a GCC id, lists candidate users and groups, and grants or revokes rights
 * through RM_QUOTEDPARTNER_PKG procedures. CanAccessForPartner and CanAccessForGroup find the
 * group through the cache and call HASRIGHTSFORGROUP only when the group exists and is quoted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using cz.belletix.db;
using NORSATIX.Isor.Common.Utils.Interfaces;
using NORSATIX.Isor.Common.Services.SubjectGroupService;

namespace NORSATIX.Isor.Common.Services
{
	public class GroupCache : global::Utils.AppCache
	{
		private const string EsskGroupId = @"EsskGroupId";
		private const string partnerGroupId = @"PartnerGroupId";

		private const string CacheExpirationConfigKey = "SubjectGroupCacheExpiration";

		/// <summary>
		/// The lifetime is read from app settings on every access. A missing key converts to 0, and
		/// a non-numeric value throws FormatException.
		/// </summary>
		private static int CacheExpiration { get {return Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings[CacheExpirationConfigKey]);} }

		public static Group GetGroup(long id)
		{
			// For id 42 the key is "EsskGroupId__42". Partner lookups use another prefix, so a
			// group id and a partner id with the same number never share an entry.
			var key = String.Format("{0}__{1}", EsskGroupId, id);
			return GetWithAbsoluteExpiration<Group>(key, TimeSpan.FromMinutes(CacheExpiration), () => SubjectGroup.GetGroup(id));
		}

		public static bool IsGroupQuoted(long id)
		{
			Group gr = GetGroup(id);
			return gr != null && gr.Quoted;
		}

		public static Group GetPartnerGroup(long partnerId, DBLib db)
		{
			var key = String.Format("{0}__{1}", partnerGroupId, partnerId);
			return GetWithAbsoluteExpiration<Group>(key, TimeSpan.FromMinutes(CacheExpiration), () =>
			{
				// Only a type-4 partner yields a code. Otherwise the factory returns null without
				// calling SubjectGroup.
				var id = GetPartnerSubjectIdnetifier(db, partnerId);
				if (String.IsNullOrEmpty(id))
					return null;
				return SubjectGroup.GetSubjectMainGroup(id, null);
			});
		}

		public static string GetPartnerSubjectIdnetifier(DBLib db, long partnerId)
		{
			string query = @"select P.IDPARTNERTYPE, P.CODE
					  FROM RM_PARTNER P
					  WHERE P.IDPARTNER = @ID";
			DataTable tb = new DataTable();
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("ID", partnerId);
			db.FillDataTable(tb, query, pars);
			// Only the first row is read. A missing partner, or a type other than 4, returns
			// String.Empty, which GetPartnerGroup turns into a null group.
			if (tb.Rows.Count > 0 && Convert.ToInt64(tb.Rows[0]["IDPARTNERTYPE"]) == 4)
			{
				return tb.Rows[0]["CODE"].ToString();
			}
			return String.Empty;

		}
	}

	[Serializable]
	public class QuotedPartnerRights
	{
		/// <summary>
		/// Stays zero until the object is filled from a database row, and IdentityName uses that to
		/// tell loaded rows from objects built with the four-argument constructor.
		/// </summary>
		protected long idQuotedPartnerRights;
		protected long gccId;
		protected long? idUser;
		protected long? idUserGroup;
		protected bool isForGroup;
		protected string firstName;
		protected string surName;
		protected string groupName;
		protected string tempName;
		public QuotedPartnerRights()
		{
		}

		public QuotedPartnerRights(long gccId, long? idUser, long? idUserGroup, string name)
		{
			this.gccId = gccId;
			this.idUser = idUser;
			this.idUserGroup = idUserGroup;
			tempName = name;
		}

		public long IdQuotedPartnerRights { get { return this.idQuotedPartnerRights; } }
		public long Id { get { return IdQuotedPartnerRights; } }

		public long GccId { get { return this.gccId; } }

		public long? IdUser { get { return this.idUser; } }

		public long? IdUserGroup { get { return this.idUserGroup; } }

		public string IdentityName
		{
			get 
			{
				// A loaded user row with first name X and surname Y gives "X Y", and a loaded
				// group row gives its NAME. An object built with the four-argument constructor
				// gives tempName.
				if (Id != 0)
				{
					if (!isForGroup)
						return String.Format("{0} {1}", firstName, surName);
					return groupName;
				}
				else
				{
					return tempName;
				}
			}
		}

		/// <summary>
		/// Builds one user right per active row for the GCC. The inner join to RM_USER drops rights
		/// whose user does not exist, and no rows give an empty list.
		/// </summary>
		public static List<QuotedPartnerRights> GetUserRightsForGcc(DBLib db, long gccId)
		{
			DataTable res = new DataTable();
			string query = @"select  r.IDQUOTEDPARTNERRIGHTS, r.GCCID, r.IDUSER, u.FIRSTNAME, u.SURNAME
					 from RM_QUOTEDPARTNERRIGHTS r
					 inner join RM_USER u
						on    u.IDUSER = r.IDUSER
					 where   r.ISACTIVE = 1
						and r.GCCID = @GCC";
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("GCC", gccId);
			db.FillDataTable(res, query, pars);
			List<QuotedPartnerRights> result = new List<QuotedPartnerRights>();
			QuotedPartnerRights r;
			foreach (DataRow row in res.Rows)
			{
				r = new QuotedPartnerRights();
				r.isForGroup = false;
				r.gccId = gccId;		
				r.idQuotedPartnerRights = Convert.ToInt64(row["IDQUOTEDPARTNERRIGHTS"]);
				// Convert.ToInt64 throws on DBNull, but the inner join on IDUSER means every
				// returned row carries a user id.
				r.idUser = Convert.ToInt64(row["IDUSER"]);
				r.firstName = row["FIRSTNAME"].ToString();
				r.surName = row["SURNAME"].ToString();
				result.Add(r);
			}
			return result;
		}

		/// <summary>
		/// Group counterpart of GetUserRightsForGcc: rows join RM_USERGROUP, isForGroup is true,
		/// and idUser stays null.
		/// </summary>
		public static List<QuotedPartnerRights> GetUserGroupRightsForGcc(DBLib db, long gccId)
		{
			DataTable res = new DataTable();
			string query = @"select  r.IDQUOTEDPARTNERRIGHTS, r.GCCID, r.IDUSERGROUP, g.NAME
					 from RM_QUOTEDPARTNERRIGHTS r
					 inner join RM_USERGROUP g
						on    g.IDUSERGROUP = r.IDUSERGROUP
					 where   ISACTIVE = 1
						and r.GCCID = @GCC";
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("GCC", gccId);
			db.FillDataTable(res, query, pars);
			List<QuotedPartnerRights> result = new List<QuotedPartnerRights>();
			QuotedPartnerRights r;
			foreach (DataRow row in res.Rows)
			{
				r = new QuotedPartnerRights();
				r.isForGroup = true;
				r.gccId = gccId;
				r.idQuotedPartnerRights = Convert.ToInt64(row["IDQUOTEDPARTNERRIGHTS"]);
				r.idUserGroup = Convert.ToInt64(row["IDUSERGROUP"]);
				r.groupName = row["NAME"].ToString();
				result.Add(r);
			}
			return result;
		}

		/// <summary>
		/// Lists every user, ordered by surname and then first name. The parameter collection is
		/// empty because the query takes no parameters.
		/// </summary>
		public static List<KeyValuePair<long, string>> GetUsersForGrant(DBLib db, long gccId)
		{
			var query = @"select u.IDUSER, u.FIRSTNAME, u.SURNAME
					  from RM_USER u
					  
					  order by u.SURNAME, u.FIRSTNAME";
			DataTable res = new DataTable();
			ParameterCollection pars = new ParameterCollection(db);
			db.FillDataTable(res, query, pars);
			// IDUSER 7 with surname S and first name F becomes (7, "S F"), the reverse of
			// IdentityName's order.
			return res.Rows.Cast<DataRow>().Select(row => new { row = row, id = Convert.ToInt64(row["IDUSER"]) }).Select(a => new { a, name = string.Format("{0} {1}", a.row["SURNAME"].ToString(), a.row["FIRSTNAME"].ToString()) })
				.Select(a => new KeyValuePair<long, string>(a.a.id, a.name)).Select(item => item).ToList();
		}

		public static List<KeyValuePair<long, string>> GetGroupsForGrant(DBLib db, long gccId)
		{
			// Only groups whose type code is ESS_TEAM, and whose validity range contains the
			// application server's local time, are returned.
			var query = @"select g.IDUSERGROUP, g.NAME
					  from RM_USERGROUP g
					  where  exists (select * from RM_USERGROUPTYPE t
									where   t.IDUSERGROUPTYPE = g.IDUSERGROUPTYPE
									  and t.CODE = 'ESS_TEAM')
						and @NOW between g.VALIDFROM and g.VALIDTO
					  order by g.NAME";
			DataTable res = new DataTable();
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddDateTime("NOW", DateTime.Now);

			db.FillDataTable(res, query, pars);
			return res.Rows.Cast<DataRow>().Select(row => new { row = row, id = Convert.ToInt64(row["IDUSERGROUP"]) }).Select(a => new { a, name = a.row["NAME"].ToString() })
				.Select(a => new KeyValuePair<long, string>(a.a.id, a.name)).Select(item => item).ToList();
		}

		/// <summary>
		/// Both nullable ids are passed unchanged to the procedure, and aCurrentUser goes in as
		/// aUSERNAME.
		/// </summary>
		public static void GrantAccess(DBLib db, long gccId, long? idUser, long? idUserGroup, string aCurrentUser)
		{
			string query = @"RM_QUOTEDPARTNER_PKG.GRANTACCESS";
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("aGCCID", gccId);
			pars.AddLong("aIDUSER", idUser);
			pars.AddLong("aIDUSERGROUP", idUserGroup);
			pars.AddString("aUSERNAME", aCurrentUser);

			db.ExecuteProcedure(query, pars);
		}

		public static void RevokeAccess(DBLib db, long gccId, long? idUser, long? idUserGroup, string aCurrentUser)
		{
			string query = @"RM_QUOTEDPARTNER_PKG.REVOKEACCESS";
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("aGCCID", gccId);
			pars.AddLong("aIDUSER", idUser);
			pars.AddLong("aIDUSERGROUP", idUserGroup);
			pars.AddString("aUSERNAME", aCurrentUser);

			db.ExecuteProcedure(query, pars);
		}

		/// <summary>
		/// Acts on the whole GCC: only the GCC id and the acting user name are sent.
		/// </summary>
		public static void RevokeAllAccess(DBLib db, long gccId, string aCurrentUser)
		{
			string query = @"RM_QUOTEDPARTNER_PKG.REVOKEALLACCESS";
			ParameterCollection pars = new ParameterCollection(db);
			pars.AddLong("aGCCID", gccId);
			pars.AddString("aUSERNAME", aCurrentUser);
			db.ExecuteProcedure(query, pars);
		}

		/// <summary>
		/// Runs HASRIGHTSFORGROUP as a stored function on the caller's connection. The command is
		/// disposed afterwards, and the connection stays with the caller.
		/// </summary>
		public static bool HasRightsForGroup(Oracle.DataAccess.Client.OracleConnection conn, long gccId, long idUser)
		{
			using (RM.OracleCommandEx com = new RM.OracleCommandEx((IUserIdentity)null, "RM_QUOTEDPARTNER_PKG.HASRIGHTSFORGROUP", conn))
			{
				com.CommandType = CommandType.StoredProcedure;
				com.Parameters.Add("aResult", Oracle.DataAccess.Client.OracleDbType.Int32, null, ParameterDirection.ReturnValue);
				com.Parameters.Add("aGCCID", Oracle.DataAccess.Client.OracleDbType.Int64, gccId, ParameterDirection.Input);
				com.Parameters.Add("aIDUSER", Oracle.DataAccess.Client.OracleDbType.Int64, idUser, ParameterDirection.Input);
				com.ExecuteNonQuery();
				object res = com.Parameters["aResult"].Value;
				// Only a result whose string form is exactly "1" means true. Null, DBNull, 0 or
				// any other value gives false.
				return res != null && Convert.ToString(res) == "1";
			}
		}

		public static bool CanAccessForPartner(DBLib db, Oracle.DataAccess.Client.OracleConnection conn, long partnerId, long userId)
		{
			// A partner with no group, or a group that is not quoted, allows access without
			// calling the database function. Only a quoted group triggers HasRightsForGroup, which
			// receives the group's id, not the partner id.
			var p = GroupCache.GetPartnerGroup(partnerId, db);
			return (p == null) || (!p.Quoted) || HasRightsForGroup(conn, p.Id, userId);
		}

		public static bool CanAccessForGroup(Oracle.DataAccess.Client.OracleConnection conn, long groupId, long userId)
		{
			// No DBLib is needed here because the group is looked up directly by id.
			var p = GroupCache.GetGroup(groupId);
			return (p == null) || (!p.Quoted) || HasRightsForGroup(conn, p.Id, userId);
		}
	}
}
