/*
 * Reads and writes users, user groups, group memberships, menu items, forms, org units and WS ids
 * in an Oracle database, through one class that is both a user record and a set of static helpers.
 * Most methods build an OracleCommandEx for a stored procedure or function, bind inputs, and then
 * fill a DataSet or DataTable from a ref cursor, read an output or 'Y'/'N' return value, or just
 * execute; the command and adapter are disposed in finally. A second group of methods runs inline
 * SQL through DBLib with @-named parameters, and many of these test memberships against a NOW or
 * SYSDATE validity window. Menu items and allowed pages are cached per user directly in the
 * ASP.NET cache, while the user, group and group-admin lists go through CacheDb under named keys.
 * Write methods clear the matching cache entries so later reads reload them. The instance methods
 * (GetUser, SaveUser and the org unit methods) work on IdUser, so it must be set, by the int
 * constructor or the setter, before they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Caching;
using System.Data;
using cz.belletix.db;
using cz.belletix.isor.Utils;
using System.Reflection;
using Oracle.DataAccess.Client;
using log4net;
using System.Collections;

using cz.belletix.isor.Frame;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.Common.Services.Code;

namespace RM
{
	/// <summary>
	/// Summary description for User.
	/// </summary>
	public class UserDb
	{
		/// <summary>
		/// Cache key for the user list: GetCachedUsers passes it to CacheDb, and SaveUser removes
		/// the ASP.NET cache entry with this same key before it saves.
		/// </summary>
		private const string cacheItemUsers = "Users";
		/// <summary>
		/// Key for the cached list of valid user groups; GetUserGroups, SetUserGroupDescription,
		/// DeleteTeams and CreateTeam remove it so that the next read runs the query again.
		/// </summary>
		private const string cacheItemUserGroups = "UserGroups";
		/// <summary>
		/// Key for the cached group-admin rows that CanUserEditGroup reads;
		/// SetUserGroupsForUserGroup is the only method here that removes it.
		/// </summary>
		private const string cacheItemUserGroupAdmins = "GroupAdmins";
		/// <summary>
		/// A prefix, not a full key: each per-user menu entry is stored as this prefix plus a tab
		/// code plus a user id, and RemoveCachedMenuItems deletes every key that starts with it.
		/// </summary>
		private const string cacheItemMenuItems = "MenuItems";
		/// <summary>
		/// Prefix for the per-user allowed-page entries, which are stored as this prefix plus the
		/// user id, e.g. 'Pages' and 17 give 'Pages17'; RemoveCachedAllowedPages clears every key
		/// that starts with it.
		/// </summary>
		private const string cacheItemPages = "Pages";

		/// <summary>
		/// One log4net logger for the whole class, named after the type that declares this
		/// initializer; it is used where a failure is logged and then swallowed.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // <summary>
        /// class for UserGroup codes
        /// </summary>
        public class UserGroupCodes
        {
            /// <summary>
            /// Group code constant for callers; codes like this are what the code-based
            /// IsUserInGroup overloads look up in RM_USERGROUP.
            /// </summary>
            public const string RcbWorkoutSupport = "RCB_WORKOUT_SUPPORT";
        }


		#region user properties
		//password
		public string Password { get; set; }
		//first name
		public string FirstName { get; set; }
		//surname
		public string SurName { get; set; }
		//language
		public string LangCode { get; set; }
		//user id
		public int IdUser { get; set; }
		//date format
		public int IdDateFormat { get; set; }
		/// <summary>
		/// The three format ids are loaded by GetUser, GetUserFromName and GetUserByWsId, but
		/// SaveUser does not send them.
		/// </summary>
		public int IdTimeFormat { get; set; }
		public int IdNumberFormat { get; set; }
		// 'Y' for authorization by certificate
		public bool AuthByCert { get; set; }
		// 'Y' for authorization by password
		public bool AuthByPassword { get; set; }
		/// <summary>
		/// Set only by GetUserByWsId, from the AUTHAUTOMATIC column. GetUser puts that same column
		/// into AllowedAutomaticLogin instead, and SaveUser sends AllowedAutomaticLogin, not this
		/// property.
		/// </summary>
		public bool AuthAutomatic { get; set; }
		// password or certificate
		public string AuthName { get; set; }
		// id certificate
		public object IdCertificate { get; set; }
		// id language
		public int IdLanguage { get; set; }

		/// <summary>
		/// SaveUser sends this as aEmail, and DisplayName shows it inside the parentheses.
		/// </summary>
		public string Email { get; set; }
		/// <summary>
		/// Holds the raw 'Y'/'N' text that SaveUser sends. It starts empty, so the getter returns
		/// false and SaveUser sends an empty string until the setter or GetUser assigns a value.
		/// </summary>
		private string sendmaintenanceinfo = string.Empty;
		public bool SendMaintenanceInfo
		{			
			get
			{
				// GetUser upper-cases the column before it stores it, so a 'y' from the database
				// also reads as true; the setter always stores a single 'Y' or 'N'.
				return this.sendmaintenanceinfo == "Y";
			}
			set
			{
				this.sendmaintenanceinfo = value ? "Y" : "N";
			}
		}
		/// <summary>
		/// Public field passed unchanged to and from the database. Only its default 'N' is set
		/// here; whatever text GetUser reads from the column is kept as it is.
		/// </summary>
		public string AllowExternalDataImport = "N";

		//only for password
		public string HashedExternalPass { get; set; }

		/// <summary>
		/// Defaults to DBNull rather than null, so SaveUser binds a database NULL for aSameAsIdUser
		/// when nothing was loaded or assigned. GetUser copies the IDSAMEUSER value in as it is,
		/// DBNull included.
		/// </summary>
		public object IdSameUser = System.Convert.DBNull;
		/// <summary>
		/// Also defaults to DBNull, and SaveUser binds it as aWSID. GetUser does not load it, so it
		/// must be assigned before saving if a value should be sent.
		/// </summary>
		public object WSID = System.Convert.DBNull;

		/// <summary>
		/// GetUser reads this from ISWSUSER, but SaveUser does not send it.
		/// </summary>
		public bool IsWSUser { get; set; }
		/// <summary>
		/// These three flags travel both ways: GetUser turns each 'Y' column into a bool, and
		/// SaveUser turns each bool back into 'Y' or 'N'.
		/// </summary>
		public bool AllowedToUseRCBK { get; set; }
		public bool AllowedToUseLM { get; set; }
		public bool AllowedAutomaticLogin { get; set; }

		/// <summary>
		/// returns Surname + Firstname(Email);
		/// </summary>
		public string DisplayName
		{
			get
			{
				// Example: SurName 'Doe', FirstName 'Jo' and Email 'E' give 'Doe Jo(E)'. There is
				// no space before the parenthesis, and a null part is formatted as empty text.
				return string.Format("{0} {1}({2})", this.SurName, this.FirstName, this.Email);
			}
		}
		#endregion


		#region ctor
		/// <summary>
		/// Leaves IdUser at 0, which SaveUser treats as a new user and sends as NULL.
		/// </summary>
		public UserDb()
		{}

		/// <summary>
		/// Creates Userdb instance from Iduser
		/// </summary>
		/// <param name="idUser"></param>
		public UserDb(int idUser)
		{
			// Only the id is set, and every other property keeps its default until GetUser loads
			// the record for this id.
			this.IdUser = idUser;
		}
		#endregion

		#region database functions

		// kvůli SNSone - návaznost na tento firemní kod											
		static IEnumerable<User> ToUsers(DataTable dt)
		{
			// Each row must have IDUSER, USERNAME and EMAIL columns, which the queries in
			// GetUsersByIds and GetUsersInGroups select. USERNAME is trimmed and EMAIL is not; a
			// DBNull email becomes an empty string through ToString.
			List<User> ul = new List<User>();

			User u;

			foreach (DataRow dr in dt.Rows)
			{
				u = new User();
				// Convert.ToInt32 on the raw column value throws if IDUSER is DBNull.
				u.Id = Convert.ToInt32(dr["IDUSER"]);
				u.Name = dr["USERNAME"].ToString().Trim();
				u.Email = dr["EMAIL"].ToString();

				ul.Add(u);
			}

			// The list is complete before it is returned, so enumerating it runs no further query;
			// an empty table gives an empty list.
			return ul;
		}

		/// <summary>
		/// Function executes RM_User_pkg.SearchUsers procedure.
		/// Returns dataset with list of users
		/// </summary>
		/// <param name="conn">connection which will be used</param>
		/// <param name="firstName">firstname filter</param>
		/// <param name="surName">surname filter</param>
		/// <param name="rowFrom">first row</param>
		/// <param name="rowTo">last row</param>
		/// <returns>returns dataset</returns>
		public static DataSet SearchUsers(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string firstName, string surName, string showWsUsers, int rowFrom, int rowTo)
		{
			// Both locals start as null so that the finally block can tell which objects were
			// created before a failure; every method below follows the same pattern.
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				// The stored procedure name is the command text. Setting
				// CommandType.StoredProcedure on the next line makes the parameters bind as
				// procedure arguments.
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.SearchUsers", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Filters and paging bounds go in unchanged. SearchUsersCnt takes the same three
				// filters, so a page from here and the total count from there use matching
				// criteria.
				command.Parameters.Add("aFirstName", OracleDbType.Varchar2, firstName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSurName", OracleDbType.Varchar2, surName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aShowWSUsers", OracleDbType.Varchar2, showWsUsers, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowFrom", OracleDbType.Int32, rowFrom, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowTo", OracleDbType.Int32, rowTo, System.Data.ParameterDirection.Input);

				// The ref cursor output has no input value; the adapter reads the rows from it
				// into the DataSet.
				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				// Fill creates the tables from the cursor result. The DataSet is returned
				// undisposed and then belongs to the caller, while the command and adapter are
				// disposed in finally.
				da.Fill(ds);

				return ds;
			}
			finally
			{
                // Disposal runs on success and on exception alike. Nothing here closes conn, which
                // stays the caller's.
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}		
		
		/// <summary>
		/// function executes stored proc RM_USER_PKG.SearchUserCnt
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="firstName">firstname filter</param>
		/// <param name="surName">surname filter</param>
		/// <returns>returns cnt</returns>
		public static int SearchUsersCnt(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string firstName, string surName, string showWsUsers)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.SearchUsersCnt", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;
				
				command.Parameters.Add("aFirstName", OracleDbType.Varchar2, firstName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSurName", OracleDbType.Varchar2, surName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aShowWSUsers", OracleDbType.Varchar2, showWsUsers, System.Data.ParameterDirection.Input);
				// aCnt is an output with no input value, and it is read back once the procedure
				// has run.
				command.Parameters.Add("aCnt", OracleDbType.Int32, System.Data.ParameterDirection.Output);

				command.ExecuteNonQuery();

				// The output value is converted through its text form, e.g. a count that prints as
				// '37' becomes 37.
				return Convert.ToInt32(command.Parameters["aCnt"].Value.ToString());
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// func only fills extended data
		/// </summary>
		/// <param name="conn"></param>
		public void GetUser(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			DataSet ds = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUser", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Uses the instance's IdUser, so the id must be set before this is called.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, this.IdUser, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aCursor", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);
				ds = new DataSet();
				da.Fill(ds);

				// Only the first row of the first table is read. An empty result throws
				// RowNotInTableException from the else branch and leaves the properties as they
				// were.
				if (ds.Tables[0].Rows.Count > 0)
				{
					DataRow dr = ds.Tables[0].Rows[0];

					// These four ids go through ToString and Convert.ToInt32. A DBNull in any of
					// them becomes an empty string and throws FormatException, and any property
					// assigned before that point has already changed.
					this.IdLanguage = Convert.ToInt32(dr["IdLanguage"].ToString());
					this.IdDateFormat = Convert.ToInt32(dr["IdDateFormat"].ToString());
					this.IdTimeFormat = Convert.ToInt32(dr["IdTimeFormat"].ToString());
					this.IdNumberFormat = Convert.ToInt32(dr["IdNumberFormat"].ToString());
					this.FirstName = dr["FirstName"].ToString();
					this.SurName = dr["SurName"].ToString();
					this.AuthName = dr["AuthName"].ToString();
					this.Password = dr["Password"].ToString();
					// A flag column counts as true only when it is exactly 'Y', so lower case or
					// DBNull gives false; the exception is SENDMAINTENANCEINFO, which is
					// upper-cased first.
					this.AuthByCert = (dr["AuthByCert"].ToString() == "Y");
					this.AuthByPassword = (dr["AuthByPassword"].ToString() == "Y");
					// IdCertificate and IdSameUser keep the raw column object, so a DBNull
					// survives and SaveUser can send it back as NULL.
					this.IdCertificate = dr["IdCertificate"];
					this.Email = dr["EMAIL"].ToString();
					this.sendmaintenanceinfo = dr["SENDMAINTENANCEINFO"].ToString().ToUpper();
					this.AllowExternalDataImport = dr["ALLOWEXTERNALDATAIMPORT"].ToString();
					this.HashedExternalPass = dr["EXTERNALHASHPASSWORD"].ToString();
					this.IsWSUser = dr["ISWSUSER"].ToString() == "Y";
					this.IdSameUser = dr["IDSAMEUSER"];
					this.AllowedToUseLM = dr["ALLOWEDTOUSELM"].ToString() == "Y";
					this.AllowedToUseRCBK = dr["ALLOWEDTOUSERCBK"].ToString() == "Y";
					// AUTHAUTOMATIC goes into AllowedAutomaticLogin here, and AuthAutomatic is
					// left untouched.
					this.AllowedAutomaticLogin = dr["AUTHAUTOMATIC"].ToString() == "Y";
				}
				else
				{
					throw new RowNotInTableException();
				}
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
                // Unlike the lookup methods, this one also disposes its DataSet, because the
                // values have already been copied into properties.
                if (ds != null) ds.Dispose();
			}
		}

		/// <summary>
		/// function saves user in data layer
		/// </summary>
		/// <param name="conn">connection which should be used</param>
		/// <param name="setPassword">'Y' force change password</param>
		/// <returns></returns>
		public SaveUserResult SaveUser(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string setPassword)
		{
			// i po založení nového uživatele (záznam se uloží do oracle) se nenačítal seznam do menu - je nutno smazat cache
			HttpContext.Current.Cache.Remove(cacheItemUsers);

			// The users cache entry is removed before the save runs, so it is gone even if the
			// procedure then fails.
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.SaveUser", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// The return-value parameter is added first, ahead of every input, as in the other
				// function calls in this class. Its integer becomes the SaveUserResult.
				command.Parameters.Add("aRetValue", OracleDbType.Int32, System.Data.ParameterDirection.ReturnValue);

				// InputOutput binding: an IdUser of 0 or less is sent as NULL. After execution the
				// id that the procedure writes back is stored in IdUser, e.g. 0 goes in and the
				// new id comes out.
				command.Parameters.Add("aIdUser", OracleDbType.Int32,
					this.IdUser > 0 ? (object)this.IdUser : System.DBNull.Value, System.Data.ParameterDirection.InputOutput);

				command.Parameters.Add("aFirstName", OracleDbType.Varchar2, this.FirstName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSurName", OracleDbType.Varchar2, this.SurName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAuthByCert", OracleDbType.Varchar2, this.AuthByCert ? "Y" : "N", System.Data.ParameterDirection.Input);
				// A null IdCertificate is replaced with DBNull so that the binding receives a
				// database NULL.
				command.Parameters.Add("aIdCertificate", OracleDbType.Int32, (this.IdCertificate ?? DBNull.Value), System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAuthByPassword", OracleDbType.Varchar2, this.AuthByPassword ? "Y" : "N", System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAuthName", OracleDbType.Varchar2, this.AuthName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSetPassword", OracleDbType.Varchar2, setPassword, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aPassword", OracleDbType.Varchar2, this.Password, System.Data.ParameterDirection.Input);
				// aUser is the short name of the acting identity, not of this record, as in every
				// write call here that takes aUser from userIdentity.ShortName.
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aEmail", OracleDbType.Varchar2, this.Email, System.Data.ParameterDirection.Input);
				// The raw backing field is sent, so an instance that never loaded or set
				// SendMaintenanceInfo sends an empty string rather than 'N'.
				command.Parameters.Add("aSendMaintenanceInfo", OracleDbType.Varchar2, this.sendmaintenanceinfo, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAllowExternalDataImport", OracleDbType.Varchar2, this.AllowExternalDataImport, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aHashedExternalPass", OracleDbType.Varchar2, this.HashedExternalPass, System.Data.ParameterDirection.Input);
				// IdSameUser and WSID are objects that default to DBNull, and they are bound
				// without conversion.
				command.Parameters.Add("aSameAsIdUser", OracleDbType.Int32, IdSameUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAllowedToUseLM", OracleDbType.Varchar2, this.AllowedToUseLM ? "Y" : "N", System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAllowedToUseRCBK", OracleDbType.Varchar2, this.AllowedToUseRCBK ? "Y" : "N", System.Data.ParameterDirection.Input);
				command.Parameters.Add("aAutomaticAuth", OracleDbType.Varchar2, this.AllowedAutomaticLogin ? "Y" : "N", System.Data.ParameterDirection.Input);
				command.Parameters.Add("aWSID", OracleDbType.Int32, this.WSID, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// IdUser is updated before the result code is read, so the instance takes whatever
				// id the procedure wrote back, whatever code it returns.
				this.IdUser = Convert.ToInt32(command.Parameters["aIdUser"].Value.ToString());
				// The integer return value is cast straight to the enum, so a number with no
				// matching SaveUserResult member still comes back as that value.
				return (SaveUserResult)Convert.ToInt32(command.Parameters["aRetValue"].Value.ToString());
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// executes RM_User_pkg.GetUserGroupsForUser
		/// return valid user groups to which user belongs
		/// </summary>
		/// <param name="conn">connection which should be used</param>
		/// <param name="userGroupTypeCode">one of user group types</param>
		/// <param name="idUser">user in question</param>
		/// <returns>dataset with a list of users</returns>
		public static DataSet GetUserGroupsForUser(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string userGroupTypeCode, int idUser)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				// A read-only call: unlike SetUserGroupsForUser below, it touches no cache.
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUserGroupsForUser", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUserGroupTypeCode", OracleDbType.Varchar2, userGroupTypeCode, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUserGroups", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// executes RM_User_pkg.SetUserGroupsForUser
		/// creates valid bindings between user and user groups
		/// </summary>
		/// <param name="conn">connection which should be used</param>
		/// <param name="idUser">id user in question</param>
		/// <param name="userGroupTypeCode">one of types of user groups to be processed</param>
		/// <param name="idUserGroups">array of ids of groups</param>
		public static void SetUserGroupsForUser(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser, string userGroupTypeCode, string idUserGroups, Action<int> removeCachedDocs)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.SetUserGroupsForUser", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUserGroupTypeCode", OracleDbType.Varchar2, userGroupTypeCode, System.Data.ParameterDirection.Input);
				// The group ids travel as one string. This method does not parse them; the
				// procedure receives the string as given.
				command.Parameters.Add("aIdUserGroups", OracleDbType.Varchar2, idUserGroups, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// Cache clearing runs only after ExecuteNonQuery returns, so a failed procedure
				// leaves every cached entry in place. A change in membership can alter both menu
				// items and allowed pages, so both prefixes are cleared for all users, not only
				// for idUser.
				RemoveCachedMenuItems();
				RemoveCachedAllowedPages();
				// The caller's callback drops document caches for the changed user. It is called
				// without a null check, so a null delegate throws NullReferenceException after the
				// database change has already been made.
				removeCachedDocs(idUser);
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// func gets users for given user group
		/// or users that are NOT in given user group
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="idUserGroup">id user group in question</param>
		/// <param name="returnUsersNotInGroup">true == reverts logic; returns users that are NOT in that usergroup</param>
		/// <param name="rowFrom">for paging</param>
		/// <param name="rowTo">for paging</param>
		/// <returns></returns>
		public static DataSet GetUsersForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string returnUsersNotInGroup, int rowFrom, int rowTo)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUsersForUserGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				// The flag is a string and is passed as given. GetUsersForUserGroupCnt takes the
				// same group and flag, so a page from here and its total count describe the same
				// set.
				command.Parameters.Add("aReturnUsersNotInGroup", OracleDbType.Varchar2, returnUsersNotInGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowFrom", OracleDbType.Int32, rowFrom, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowTo", OracleDbType.Int32, rowTo, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// func returns SELECT COUNT(1) equivalent to query from GetUsersForUserGroup
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="idUserGroup">id user group in question</param>
		/// <param name="returnUsersNotInGroup">
		/// true == reverts logic; returns users that are NOT in that usergroup</param>
		/// <returns>returns cnt value</returns>
		public static int GetUsersForUserGroupCnt(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string returnUsersNotInGroup)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUsersForUserGroupCnt", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aReturnUsersNotInGroup", OracleDbType.Varchar2, returnUsersNotInGroup, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aCnt", OracleDbType.Int32, System.Data.ParameterDirection.Output);

				command.ExecuteNonQuery();

				// Same string-based conversion of the count output as in SearchUsersCnt.
				return Convert.ToInt32(command.Parameters["aCnt"].Value.ToString());
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// ads user in given group
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="idUserGroup">id usergroup in question </param>
		/// <param name="idUserToAdd">id user to add</param>
		public static void AddUserToGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, int idUserToAdd, Action<int> removeCachedDocs)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.AddUserToGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdUserToAdd", OracleDbType.Int32, idUserToAdd, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
				
				// After the insert, the menu-item and page caches are cleared for all users, and
				// then the callback drops the added user's document cache.
				RemoveCachedMenuItems();
				RemoveCachedAllowedPages();
				removeCachedDocs(idUserToAdd);
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}


		/// <summary>
		/// removes one or more users from given group
		/// only rows with valid from to are processed
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="idUserGroup">id usergroup in question</param>
		/// <param name="idUsersToRemove">ids of users in question</param>
		public static void RemoveUsersFromGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string idUsersToRemove, Action<int> removeCachedDocs)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.RemoveUsersFromGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				// The id list is sent to the procedure as one string, and it is split again below
				// for the callbacks.
				command.Parameters.Add("aIdUsersToRemove", OracleDbType.Varchar2, idUsersToRemove, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				RemoveCachedMenuItems();
				RemoveCachedAllowedPages();
				// Example: '4,9' calls removeCachedDocs(4) and then removeCachedDocs(9).
				// Convert.ToInt32 accepts surrounding spaces, but an empty part, such as one from
				// an empty string or a trailing comma, throws FormatException after the procedure
				// has already run.
				foreach (string part in idUsersToRemove.Split(','))
				{
					removeCachedDocs(Convert.ToInt32(part));
				}
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}
		///<summary>
		/// Func returns menu items for given user group
		///</summary>
		///<param name="conn">Connection</param>
		///<param name="idUserGroup">Id user group</param>
		///<param name="returnMenuItemsNotInGroup">Does not belong to user group</param>
		///<param name="rowFrom">Paging</param>
		///<param name="rowTo">paging</param>
		///<returns></returns>
		public static DataSet GetMenuItemsForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string returnMenuItemsNotInGroup, int rowFrom, int rowTo)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetMenuItemsForUserGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				// The paged query and GetMenuItemsForUserGroupCnt take the same group and flag, so
				// their page and total match.
				command.Parameters.Add("aReturnMenuItemsNotInGroup", OracleDbType.Varchar2, returnMenuItemsNotInGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowFrom", OracleDbType.Int32, rowFrom, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowTo", OracleDbType.Int32, rowTo, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aMenuItems", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// Func to GetMenuItems procedure - get total count
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUserGroup">Id user group</param>
		/// <param name="returnMenuItemsNotInGroup">Does not belong to user group</param>
		/// <returns></returns>
		public static int GetMenuItemsForUserGroupCnt(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string returnMenuItemsNotInGroup)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetMenuItemsForUserGroupCnt", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aReturnMenuItemsNotInGroup", OracleDbType.Varchar2, returnMenuItemsNotInGroup, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aCnt", OracleDbType.Int32, System.Data.ParameterDirection.Output);

				command.ExecuteNonQuery();

				return Convert.ToInt32(command.Parameters["aCnt"].Value.ToString());
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Func adds menu item to given user group
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUserGroup">Id user group</param>
		/// <param name="idMenuItemToAdd">Id menu item to add</param>
		public static void AddMenuItemToGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, int idMenuItemToAdd)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.AddMenuItemToGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdMenuItemToAdd", OracleDbType.Int32, idMenuItemToAdd, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
				
				// Only the menu-item entries are cleared, for every user and only after the
				// procedure succeeds; the cached allowed pages stay.
				RemoveCachedMenuItems();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Removes menu item(s) from given user group
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUserGroup">Id user group</param>
		/// <param name="idMenuItemsToRemove">Ids menu items</param>
		public static void RemoveMenuItemsFromGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string idMenuItemsToRemove)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.RemoveMenuItemsFromGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdMenuItemsToRemove", OracleDbType.Varchar2, idMenuItemsToRemove, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// Clears every cached menu-item entry for all users, not only for the members of
				// idUserGroup.
				RemoveCachedMenuItems();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		///<summary>
		/// Func returns forms for given group
		///</summary>
		///<param name="conn">Connection</param>
		///<param name="idUserGroup">Id user group</param>
		///<param name="returnFormsNotInGroup">Bool - returns forms not in group</param>
		///<param name="rowFrom">Paging</param>
		///<param name="rowTo">paging</param>
		///<returns></returns>
		public static DataSet GetFormsForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string returnFormsNotInGroup, int rowFrom, int rowTo)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetFormsForUserGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				// The flag is passed as text, and GetFormsForUserGroupCnt takes the same pair so
				// that the page and count agree.
				command.Parameters.Add("aReturnFormsNotInGroup", OracleDbType.Varchar2, returnFormsNotInGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowFrom", OracleDbType.Int32, rowFrom, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aRowTo", OracleDbType.Int32, rowTo, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aForms", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// Func for GetFormsForUserGroup procedure - returns total count
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUserGroup">Id user group</param>
		/// <param name="returnFormsNotInGroup">Returns all forms not in group</param>
		/// <returns></returns>
		public static int GetFormsForUserGroupCnt(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string returnFormsNotInGroup)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetFormsForUserGroupCnt", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aReturnFormsNotInGroup", OracleDbType.Varchar2, returnFormsNotInGroup, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aCnt", OracleDbType.Int32, System.Data.ParameterDirection.Output);

				command.ExecuteNonQuery();

				return Convert.ToInt32(command.Parameters["aCnt"].Value.ToString());
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Adds form to group to be bind
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUserGroup">Id user group</param>
		/// <param name="idFormToAdd">Id form to add</param>
		public static void AddFormToGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, int idFormToAdd)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.AddFormToGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdFormToAdd", OracleDbType.Int32, idFormToAdd, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// Adding a form clears only the allowed-pages cache, and menu-item entries stay
				// cached.
				RemoveCachedAllowedPages();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Removes form(s) from group to be unbind
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUserGroup">Id user group</param>
		/// <param name="idFormsToRemove">Ids forms to be removed</param>
		public static void RemoveFormsFromGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup, string idFormsToRemove)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.RemoveFormsFromGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdFormsToRemove", OracleDbType.Varchar2, idFormsToRemove, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// Same as AddFormToGroup: after the removal only the page entries are cleared, for
				// all users.
				RemoveCachedAllowedPages();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Uncached loader behind GetCachedUserMenuItems; the tab value is bound as aSubsystemCode.
		/// </summary>
		private static DataSet GetUserMenuItems(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser, string idTab)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUserMenuItems", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSubsystemCode", OracleDbType.Varchar2, idTab, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aForms", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}
		/// <summary>
		/// gets cached menu items for given user
		/// </summary>
		/// <param name="userIdentity"></param>
		/// <param name="conn">connection</param>
		/// <param name="idUser">user identification</param>
		/// <param name="idTab">tab menu identification</param>
		/// <returns>dataset with a list of user menu items</returns>
		public static DataSet GetCachedUserMenuItems(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser, string idTab)
		{
			// The key is the prefix plus the tab plus the user id, e.g. tab 'T1' and user 17 give
			// 'MenuItemsT117', so there is one entry per tab and user.
			string key = cacheItemMenuItems + idTab + idUser.ToString();
			// A missing, expired or evicted entry returns null and triggers the load below.
			DataSet ds = (DataSet)HttpContext.Current.Cache.Get(key);
			if (ds == null)
			{
				ds = GetUserMenuItems(userIdentity, conn, idUser, idTab);
				// The entry expires 20 minutes after it was added, with no sliding. Cache.Add
				// keeps an entry that is already there, so if two requests miss at the same time,
				// the first stored DataSet stays cached and the second request returns its own
				// copy.
				HttpContext.Current.Cache.Add(key, ds, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Default, null);
			}
			// The cached DataSet instance is shared, so a caller that modifies it changes what
			// every later reader sees.
			return ds;
		}

		/// <summary>
		/// Walks every entry in the application cache and removes each key that starts with the
		/// menu prefix. The length check before Substring stops shorter keys from throwing
		/// ArgumentOutOfRangeException.
		/// </summary>
		private static void RemoveCachedMenuItems()
		{
			foreach (DictionaryEntry entry in HttpContext.Current.Cache)
			{
				string strDictKey = entry.Key.ToString();
				// Example: 'MenuItemsT117' matches and is removed, while 'Menu' is shorter than
				// the prefix and is skipped by the length check.
				if ((strDictKey.Length >= UserDb.cacheItemMenuItems.Length) && (strDictKey.Substring(0, UserDb.cacheItemMenuItems.Length) == UserDb.cacheItemMenuItems))
				{
					HttpContext.Current.Cache.Remove(strDictKey);
				}
			}
		}

		/// <summary>
		/// executes RM_User_pkg.GetUserAllowedPages
		/// returns list of pages that user can access
		/// </summary>
		/// <param name="conn"></param>
		/// <param name="idUser"></param>
		/// <returns></returns>
		private static DataSet GetUserAllowedPages(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUserAllowedPages", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Allowed pages depend only on the user, so only the id is bound, with no tab or
				// subsystem.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aPages", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}
		/// <summary>
		/// gets cached user pages
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="idUser">user identification</param>
		/// <returns>dataset with a list of user pages</returns>
		public static DataSet GetCachedUserAllowedPages(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser)
		{
			// The key is 'Pages' plus the user id, with no tab part, so each user has a single
			// entry.
			string key = cacheItemPages + idUser.ToString();
			DataSet ds = (DataSet)HttpContext.Current.Cache.Get(key);
			if (ds == null)
			{
				ds = GetUserAllowedPages(userIdentity, conn, idUser);
				// Same 20-minute absolute expiry and Cache.Add behaviour as the menu-item cache.
				HttpContext.Current.Cache.Add(key, ds, null, DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Default, null);
			}
			return ds;
		}

		/// <summary>
		/// remove cached value
		/// </summary>
		private static void RemoveCachedAllowedPages()
		{
			// Same prefix scan as RemoveCachedMenuItems. Any cache key that starts with 'Pages' is
			// removed, whatever stored it.
			foreach (DictionaryEntry entry in HttpContext.Current.Cache)
			{
				string strDictKey = entry.Key.ToString();
				if ((strDictKey.Length >= UserDb.cacheItemPages.Length) && (strDictKey.Substring(0, UserDb.cacheItemPages.Length) == UserDb.cacheItemPages))
				{
					HttpContext.Current.Cache.Remove(strDictKey);
				}
			}
		}

		/// <summary>
		/// executes query
		/// </summary>
		/// <returns></returns>
		public static DataSet GetCachedUsers(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity)
		{
			// CacheDb gets the shared 'Users' key and runs the fixed query on the connection from
			// Db.GetConnection(), with 20 as its last argument, the same figure the group caches
			// pass.
			CacheDb m = new CacheDb(cacheItemUsers);
			// DisplayName is built in SQL as surname, a space and first name; GetUserName returns
			// this column.
			return m.GetData(userIdentity, Db.GetConnection(), "SELECT IdUser, FirstName, Surname, AuthName,Surname||' '||FirstName DisplayName FROM RM_User ORDER BY Surname, FirstName, IdUser", 20);
		}

		/// <summary>
		/// returns user name based on idUser
		/// </summary>
		/// <param name="idUser"></param>
		/// <returns></returns>
		public static string GetUserName(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, object idUser)
		{
			// The cached users are fetched even when idUser is DBNull.
			DataSet ds = GetCachedUsers(userIdentity);
			// DBNull gives an empty string without any filtering. Otherwise the id's text goes
			// into a DataTable.Select expression, e.g. 17 gives 'IdUser=17'.
			if (!Convert.IsDBNull(idUser))
			{
				DataRow[] drs = ds.Tables[0].Select("IdUser=" + idUser.ToString());
				if (drs.Length > 0)
				{
					return drs[0]["DisplayName"].ToString();
				}
			}
			// Reached both for DBNull and for an id that has no row in the cached list.
			return string.Empty;
		}

		/// <summary>
		/// executes query 
		/// </summary>
		/// <returns></returns>
		public static DataSet GetCachedUserGroups(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity)
		{
			// ROWNUM is applied outside the ordered subquery, so r numbers the groups 1, 2, 3 in
			// name order. Only groups whose validity window contains SYSDATE are included.
			CacheDb m = new CacheDb(cacheItemUserGroups);
			return m.GetData(userIdentity, Db.GetConnection(), @"SELECT ROWNUM r, RS.*
				  FROM (SELECT UG.IdUserGroup, UG.Code, UG.Name, UGT.Code UserGroupTypeCode, UG.DESCR
						 FROM RM_UserGroup UG, RM_UserGroupType UGT
						 WHERE SYSDATE BETWEEN UG.ValidFrom AND UG.ValidTo
						   AND UG.IdUserGroupType = UGT.IdUserGroupType
						 ORDER BY UG.NAME) RS", 20);
		}

		/// <summary>
		/// executes query
		/// </summary>
		/// <returns></returns>
		public static DataSet GetCachedUserGroupAdmins(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity)
		{
			// One row per current member of a master group for each group that master may edit;
			// both the admin link and the membership must be valid at SYSDATE.
			CacheDb m = new CacheDb(cacheItemUserGroupAdmins);
			return m.GetData(userIdentity, Db.GetConnection(), @"SELECT A.IDUSERGROUPMASTER, A.IDUSERGROUPEDIT, U.IDUSER
					FROM RM_USERGROUPADMIN A
					JOIN RM_USERINGROUP U ON U.IDUSERGROUP = A.IDUSERGROUPMASTER
					WHERE SYSDATE BETWEEN A.VALIDFROM AND A.VALIDTO
					AND SYSDATE BETWEEN U.VALIDFROM AND U.VALIDTO", 20);
		}

		/// <summary>
		/// executes query
		/// </summary>
		/// <returns></returns>
		public static DataSet GetUserGroups(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string userGroupTypeCode)
		{
			// i po založení nového týmu (záznam se uloží do oracle) se nenačítal seznam do dxTreeList či dxCombo - je nutno smazat cache
			HttpContext.Current.Cache.Remove(cacheItemUserGroups);
			
			// The removal just above targets the same key that GetCachedUserGroups passes to
			// CacheDb, before the list is read again here.
			DataSet dsAll = GetCachedUserGroups(userIdentity);
			// Clone copies only the schema, so the result has the same columns and no rows.
			DataSet dsFiltered = dsAll.Clone();
			// The type code goes between single quotes in the filter, e.g. 'X' gives
			// UserGroupTypeCode='X'.
			DataRow[] drs = dsAll.Tables[0].Select("UserGroupTypeCode='" + userGroupTypeCode + "'");
			for (int a = 0; a < drs.Length; a++)
			{
				DataRow dr = dsFiltered.Tables[0].NewRow();
				// r is renumbered from 1 over the filtered rows, e.g. matches at cached positions
				// 2 and 5 become r = 1 and 2. DESCR is not copied, so it stays DBNull in the
				// result.
				dr["r"] = a + 1;
				dr["IdUserGroup"] = drs[a]["IdUserGroup"];
				dr["Code"] = drs[a]["Code"];
				dr["Name"] = drs[a]["Name"];
				dr["UserGroupTypeCode"] = drs[a]["UserGroupTypeCode"];
				dsFiltered.Tables[0].Rows.Add(dr);
			}
			return dsFiltered;
		}

		/// <summary>
		/// Looks up a group by id in the cached list of currently valid groups; DBNull or no match
		/// returns an empty string.
		/// </summary>
		public static string GetUserGroupName(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, object idUserGroup)
		{
			DataSet ds = GetCachedUserGroups(userIdentity);
			if (!Convert.IsDBNull(idUserGroup))
			{
				DataRow[] drs = ds.Tables[0].Select("IdUserGroup=" + idUserGroup.ToString());
				if (drs.Length > 0)
				{
					return drs[0]["Name"].ToString();
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Same lookup as GetUserGroupName but returns DESCR, which is an empty string when the
		/// column is NULL.
		/// </summary>
		public static string GetUserGroupDescription(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, object idUserGroup)
		{
			DataSet ds = GetCachedUserGroups(userIdentity);
			if (!Convert.IsDBNull(idUserGroup))
			{
				DataRow[] drs = ds.Tables[0].Select("IdUserGroup=" + idUserGroup.ToString());
				if (drs.Length > 0)
				{
					return (drs[0]["DESCR"].ToString());
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// Clears the group cache before the update, so even a failing call makes the next read
		/// reload. The id is an object bound as Int64, unlike the Int32 group ids elsewhere in this
		/// class.
		/// </summary>
		public static void SetUserGroupDescription(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, object idUserGroup, string description)
		{
			// i po změně popisu týmu (záznam se uloží do oracle) se nenačítal seznam do dxTreeList či dxCombo - je nutno smazat cache
			HttpContext.Current.Cache.Remove(cacheItemUserGroups);

			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.SetUserGroupDescription", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int64, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aDescription", OracleDbType.Varchar2, description, System.Data.ParameterDirection.Input);

				
				command.ExecuteNonQuery();
				
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Same cached lookup, keyed by Code, with the code placed between single quotes in the
		/// filter, e.g. 'A' gives Code='A'.
		/// </summary>
		public static string GetUserGroupNameByCode(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, object code)
		{
			DataSet ds = GetCachedUserGroups(userIdentity);
			if (!Convert.IsDBNull(code))
			{
				DataRow[] drs = ds.Tables[0].Select("Code='" + code.ToString() + "'");
				if (drs.Length > 0)
				{
					return drs[0]["Name"].ToString();
				}
			}
			return string.Empty;
		}

		public static bool CanUserEditGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, int idUser, int idUserGroup)
		{
			DataSet ds = GetCachedUserGroupAdmins(userIdentity);
			// True when any admin row links this user, through membership in a master group, to
			// idUserGroup as the group to edit. For example, user 5 in master group 2, which may
			// edit group 8, gives true for (5, 8).
			DataRow[] drs = ds.Tables[0].Select("IDUSER=" + idUser.ToString() + " AND IDUSERGROUPEDIT=" + idUserGroup.ToString());
			return drs.Length > 0;
		}
		/// <summary>
		/// executes from RM_user_pkg.GetUsersInTeam
		/// </summary>
		/// <param name="conn"></param>
		/// <param name="idUser"></param>
		/// <returns></returns>
		public static DataSet GetUsersInTeam(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, object idUser)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUsersInTeam", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// idUser is an object, so a DBNull can be bound here; AreUsersInTeam passes an
				// int.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}



		/// <summary>
		/// func executes delete procedure RM_User_pkg.DeleteTeams for idGroupsToDelete
		/// </summary>
		/// <param name="conn">connection which should be used</param>
		/// <param name="idGroupsToDelete">id of group(s) (i.e. it delete all users in given group is task for deleting front end)</param>
		public static void DeleteTeams(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string idGroupsToDelete)
		{
			// i po smazání týmu (záznam se vymaže i v oracle) se nenačítal seznam do menu - je nutno smazat cache
			HttpContext.Current.Cache.Remove(cacheItemUserGroups);

			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.DeleteTeams", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// The group cache was cleared before the delete ran. The ids travel as one string,
				// and this method does not parse it.
				command.Parameters.Add("aIdGroupsToDelete", OracleDbType.Varchar2, idGroupsToDelete, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// create team from teamName
		/// </summary>
		/// <param name="conn">connection to proper DB</param>
		/// <param name="teamName">the name of team to be created</param>
		public static void CreateTeam(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string teamName)
		{
			// i po vytvoření nového týmu se nenačítal seznam do menu - je nutno smazat cache
			HttpContext.Current.Cache.Remove(cacheItemUserGroups);

			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.CreateTeam", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Only the name and the acting user are sent, and the new group's id is not
				// returned to the caller.
				command.Parameters.Add("aTeamName", OracleDbType.Varchar2, teamName, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);
				
				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}
		/// <summary>
		/// gets user usergroups that has its name beginning underscore with appropriate infotype
		/// </summary>
		/// <param name="userIdentity"></param>
		/// <param name="conn"></param>
		/// <param name="idUser"></param>
		/// <returns></returns>
		public static DataSet GetUserApprovalLevels(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				// A plain ref-cursor read, with no caching.
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUserApprovalLevels", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUserGroups", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}

		}

		/// <summary>
		/// returns boolean if user is in user group
		/// </summary>
		/// <param name="userIdentity"></param>
		/// <param name="conn"></param>
		/// <param name="userGroupCode"></param>
		/// <returns></returns>
		public static bool IsUserInGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string userGroupCode)
		{
			// Checks the identity's own user. AppUserCache receives the id, the code and a
			// delegate that runs IsUserInGroupInternal on this connection, and it decides whether
			// and when that delegate runs.
			return AppUserCache.IsUserInGroup(userIdentity.IdUser, userGroupCode, () => IsUserInGroupInternal(userIdentity, userIdentity.IdUser, conn, userGroupCode));
		}
		public static bool IsUserInGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, long userId, OracleConnection conn, string userGroupCode)
		{
			// Same as above for any user id. The delegate captures conn and userIdentity, so the
			// connection passed here is the one used whenever AppUserCache invokes it.
			return AppUserCache.IsUserInGroup(userId, userGroupCode, () => IsUserInGroupInternal(userIdentity, userId, conn, userGroupCode));
		}
		/// <summary>
		/// Uncached check through the RM_User_pkg.IsUserInGroup function.
		/// </summary>
		private static bool IsUserInGroupInternal(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, long userId, OracleConnection conn, string userGroupCode)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.IsUserInGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// The return value is declared as Varchar2 of size 1 and added first; only an
				// exact 'Y' counts as membership.
				command.Parameters.Add("aIsUserInGroup", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aIdUser", OracleDbType.Int64, (object)userId, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUserGroupCode", OracleDbType.Varchar2, userGroupCode, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
				string res = command.Parameters["aIsUserInGroup"].Value.ToString();
				return (res == "Y");
			}
			finally
			{
				if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Calls the stored function once per code, in array order and without AppUserCache, and
		/// returns at the first 'Y'. An empty array returns false without making any call.
		/// </summary>
		public static bool IsUserInAnyOfGroups(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, long i8IDUser, string[] stUserGroupCodes)//XUL id
		{
			OracleCommandEx command = null;
			try
			{
				foreach (string group in stUserGroupCodes)
				{
					command = new OracleCommandEx(userIdentity, "RM_User_pkg.IsUserInGroup", conn);
					command.CommandType = System.Data.CommandType.StoredProcedure;

					command.Parameters.Add("aIsUserInGroup", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
					command.Parameters.Add("aIdUser", OracleDbType.Int64, i8IDUser, System.Data.ParameterDirection.Input);
					command.Parameters.Add("aUserGroupCode", OracleDbType.Varchar2, group, System.Data.ParameterDirection.Input);

					command.ExecuteNonQuery();
					string res = command.Parameters["aIsUserInGroup"].Value.ToString();

					if (res == "Y")
					{
						return true;
					}
				}
				return false;
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}
		/// <summary>
		/// Vrací, zda je aktuální user ve vypsané skupině
		/// </summary>
		/// <param name="stUserGroupCode"></param>
		/// <returns></returns>
		public static bool IsCurrentInGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string stUserGroupCode)
		{
			// Takes its connection from Db.GetConnection() and goes through the cached check for
			// the identity's own user.
			return IsUserInGroup(userIdentity, cz.belletix.isor.Frame.Db.GetConnection(), stUserGroupCode);
		}

		

		/// <summary>
		/// returns DESKTOP STANDPOINT RELATION DESCRIPTION code CHECR33OPEN in case
		/// folder is in DESKTOP STANDPOINT
		/// </summary>
		/// <param name="aConn"></param>
		/// <param name="aIdFolder"></param>
		/// <returns></returns>
		public static string GetDesktopStandpointRelationDescriptionWithRespondent(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection aConn, object aIdFolder)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{

				// Reads the USERNAME column of the cursor that GetFolderRespondent returns for the
				// folder.
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetFolderRespondent", aConn);

				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdFolder", OracleDbType.Int32, aIdFolder, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aRetVal", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				// A DataTable is filled directly, so only the first result set is kept.
				da.Fill(dt);

				// Exactly one row gives its USERNAME; zero rows and several rows both give an
				// empty string.
				if (dt.Rows.Count == 1)
				{
					return dt.Rows[0]["USERNAME"].ToString();
				}
				else
				{
					return string.Empty;
				}
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		public static DataSet GetValidUsersAndGroups(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, bool includingTRF)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetValidUsersAndGroups", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// The bool is sent as a one-character 'Y' or 'N', with size 1 given explicitly.
				command.Parameters.Add("aIncludingTRF", OracleDbType.Varchar2, 1, includingTRF ? "Y" : "N", System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		public static DataSet GetValidUsers(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetValidUsers", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Takes no filter input; the only parameter is the cursor that the adapter reads.
				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}


		#region Org Units

		/// <summary>
		/// add org unit to user
		/// </summary>
		/// <param name="idOrgUnit">id org unit</param>
		/// <param name="conn">connection</param>
		public void AddUserToOrgUnit(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idOrgUnit, string subsystemCode, string user)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.AddUserToOrgUnit", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Instance method: the user is this.IdUser, while the acting name comes from the
				// user argument, not from userIdentity.
				command.Parameters.Add("aIdUserToAdd", OracleDbType.Int32, this.IdUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdOrgUnit", OracleDbType.Int32, idOrgUnit, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSubsystemCode", OracleDbType.Varchar2, subsystemCode, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, user, System.Data.ParameterDirection.Input);
				// The timestamp is read from the web server's clock at call time and sent as aNow,
				// together with the literal 'Y' for aCommit.
				command.Parameters.Add("aNow", OracleDbType.Date, DateTime.Now, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aCommit", OracleDbType.Varchar2, "Y", System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// remove org unit from user
		/// </summary>
		/// <param name="idOrgUnit">id org unit</param>
		/// <param name="conn">connection</param>
		public void RemoveUserFromOrgUnits(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string idOrgUnits, string subsystemCode, string user)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.RemoveUserFromOrgUnits", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserToRemove", OracleDbType.Int32, this.IdUser, System.Data.ParameterDirection.Input);
				// Several org unit ids go as one Varchar2 string under aIdOrgUnit, unlike the
				// single Int32 id in AddUserToOrgUnit.
				command.Parameters.Add("aIdOrgUnit", OracleDbType.Varchar2, idOrgUnits, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSubsystemCode", OracleDbType.Varchar2, subsystemCode, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, user, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aNow", OracleDbType.Date, DateTime.Now, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aCommit", OracleDbType.Varchar2, "Y", System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// gets orgUnits for current user (valid from&to)
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="subsystemCode">SubsystemCode</param>
		/// <returns>DataTable</returns>
		public DataTable GetUserOrgUnits(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string subsystemCode)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.GetUserOrgUnits", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Keyed on this.IdUser and the subsystem code; the result is returned as a bare
				// DataTable.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, this.IdUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSubsystemCode", OracleDbType.Varchar2, subsystemCode, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aOrgUnits", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				da.Fill(dt);

				return dt;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// gets orgUnits from which current user is not (i.e. valid from&to not valid, or that orgunit is not in users ' set)
		/// </summary>
		/// <param name="conn">connection</param>
		/// <param name="subsystemCode">SubsystemCode</param>
		/// <returns>DataTable</returns>
		public DataTable GetUserNotOrgUnits(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string subsystemCode)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.GetUserNotOrgUnits", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Counterpart of GetUserOrgUnits, with the same user and subsystem inputs.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, this.IdUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSubsystemCode", OracleDbType.Varchar2, subsystemCode, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aOrgUnits", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				da.Fill(dt);

				return dt;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		public static bool AreUsersInSameOrgUnitHier(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser1, int idUser2)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.AreUsersInSameOrgUnitHier", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aRetVal", OracleDbType.Varchar2, 1, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aIdUser1", OracleDbType.Int32, idUser1, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdUser2", OracleDbType.Int32, idUser2, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// Unlike most flag checks here, the answer is upper-cased before it is compared,
				// so a 'y' also counts as true.
				return (command.Parameters["aRetVal"].Value.ToString().ToUpper() == "Y");
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}
		#endregion Org Units

		#region "Approvals"
		public static DataSet GetUsersForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string userGroupCode)
		{
			// Convenience overload that uses the connection from Db.GetConnection().
			return GetUsersForUserGroup(userIdentity, Db.GetConnection(), userGroupCode);
		}
		public static DataSet GetUsersForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string userGroupCode)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				// Same procedure name as the paged overload, but bound here with only the group
				// code and the cursor.
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUsersForUserGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aUserGroupCode", OracleDbType.Varchar2, userGroupCode, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				return ds;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}
		#endregion "Approvals"

		/// <summary>
		/// 
		/// </summary>
		/// <param name="hashPass">hashed password</param>
		/// <param name="conn">db connection</param>
		/// <returns>Id user from hashed external password</returns>
		public static object GetIdUserFromExtHashPassword(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, string hashPass, OracleConnection conn)
		{
			OracleCommandEx command = null;
			try
			{
				// The one call in this class to a package other than RM_User_pkg.
				command = new OracleCommandEx(userIdentity, "RM_OFFLINEHYPO_PKG.GetIdUserFromExtHashPassword", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;
				command.Parameters.Add("aRetVal", OracleDbType.Int32, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aHashPassword", OracleDbType.Varchar2, hashPass, System.Data.ParameterDirection.Input);
				command.ExecuteNonQuery();
				// The return value is read as an ODP.NET nullable type, so a NULL result is
				// detected through IsNull rather than by comparing with DBNull.
				Oracle.DataAccess.Types.INullable obj = (Oracle.DataAccess.Types.INullable)(command.Parameters["aRetVal"].Value);
				if (obj.IsNull)
				{
					return System.Convert.DBNull;
				}
				else
				{
					// A non-null id is converted through its text into a boxed int.
					return Convert.ToInt32(obj.ToString());
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return System.Convert.DBNull;
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <returns></returns>
		public static DataTable GetNonWSUsers(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.GetNonWSUsers", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Fills a DataTable rather than a DataSet from the single cursor.
				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				da.Fill(dt);

				return dt;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// Returns true if user is document manager administrator
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUser">User id</param>
		/// <returns></returns>
		public static bool IsUserDMAdmin(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser)
		{
			// Goes through the cached IsUserInGroup path with the fixed group code 'DMADMIN'; the
			// int id widens to long.
			return IsUserInGroup(userIdentity, idUser, conn, "DMADMIN");
		}

		public static DataTable GetUserWSIds(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_USER_PKG.GetUserWSIds", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aWSIds", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				da.Fill(dt);

				// A DISPLAYNAME string column is added after the fill and then computed for each
				// row.
				DataColumn dc = new DataColumn();
				dc.ColumnName = "DISPLAYNAME";
				dc.DataType = System.Type.GetType("System.String");

				dt.Columns.Add(dc);

				UserComm m = new UserComm();
				foreach (DataRow dr in dt.Rows)
				{
					// Example: WSID 42 becomes '42 - ' followed by whatever GetUserWSAuthnameById
					// returns for 42. There is one UserComm call per row, and a DBNull WSID throws
					// FormatException.
					dr["DISPLAYNAME"] = dr["WSID"].ToString() + " - " + m.GetUserWSAuthnameById(Convert.ToInt32(dr["WSID"].ToString()));
				}

				return dt;
			}
			finally
			{
                if (command != null) command.Dispose();
                if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// Adds WSID which user could possibly fill up when this particilar WSID needs ESS login. Also we wants to know an author who added that user.
		/// </summary>
		/// <param name="conn"></param>
		/// <param name="idUser"></param>
		/// <param name="wsId"></param>
		/// <param name="idSavingUser"></param>
		/// <param name="savingUser"></param>
		public static void AddUserWSId(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser, int wsId, int idSavingUser, string savingUser)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.AddUserWSId", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Records the user together with the saving user's id and name; no cache is
				// touched.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aWSID", OracleDbType.Int32, wsId, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdSavingUser", OracleDbType.Int32, idSavingUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSavingUser", OracleDbType.Varchar2, savingUser, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		public static void RemoveUserWSId(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser, int wsId, int idSavingUser, string savingUser)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.RemoveUserWSId", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Same four inputs as AddUserWSId, sent to the removal procedure.
				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aWSID", OracleDbType.Int32, wsId, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdSavingUser", OracleDbType.Int32, idSavingUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aSavingUser", OracleDbType.Varchar2, savingUser, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		public static void ChangeUserIdentity(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idAdministrator, int idNewIdentity, int idUser, string user)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.ChangeUserIdentity", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Only the ids and the acting name are passed, and no cache is cleared here.
				command.Parameters.Add("aIdAdministrator", OracleDbType.Int32, idAdministrator, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdNewIdentity", OracleDbType.Int32, idNewIdentity, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, user, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		public static void RevertUserIdentity(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idAdministrator, int idNewIdentity, int idUser, string user)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.RevertUserIdentity", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Takes exactly the same arguments as ChangeUserIdentity and calls the revert
				// procedure.
				command.Parameters.Add("aIdAdministrator", OracleDbType.Int32, idAdministrator, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdNewIdentity", OracleDbType.Int32, idNewIdentity, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, user, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		public static bool IsWSIdUsedInISOR(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int wsId)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.IsWSIdUsedInISOR", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;
				// An exact 'Y' from the size-1 return value means true; anything else, including
				// NULL, gives false.
				command.Parameters.Add("aRetVal", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aIdWSId", OracleDbType.Int32, wsId, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
				return command.Parameters["aRetVal"].Value.ToString() == "Y";
			}
			finally
			{
                if (command != null) command.Dispose();
			}

		}

		public static bool IsUserInISOR(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string surname, string firstname)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.IsUserInISOR", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;
				// The check uses only the surname and first name as sent; no id is involved.
				command.Parameters.Add("aRetVal", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aSurname", OracleDbType.Varchar2, surname, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aFirstname", OracleDbType.Varchar2, firstname, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();
				return command.Parameters["aRetVal"].Value.ToString() == "Y";
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// Checks if given user is in ESS_AP/USEESSK user group. If yes, then the user can access all video records including those with SLING = Y.
		/// </summary>
		/// <param name="userIdentity"></param>
		/// <param name="conn"></param>
		/// <returns></returns>
		public static bool IsUserAllowedToUseESSK(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn)
		{
			// Checks the identity's own user through the cached IsUserInGroup path.
			return UserDb.IsUserInGroup(userIdentity, conn, "ESS_AP/USEESSK");
		}

		public static bool IsUserAllowedToForm(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int aIdUser, string aFormPage)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.IsUserAllowedToForm", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// The form page text is sent with the user id, and an exact 'Y' return grants
				// access.
				command.Parameters.Add("aRetVal", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aIdUser", OracleDbType.Int32, aIdUser, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aFormPage", OracleDbType.Varchar2, aFormPage, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				return command.Parameters["aRetVal"].Value.ToString() == "Y";
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// vrací informaci, zda je uživatel pouze DM čtenář
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUser">id uživatele</param>
		/// <returns></returns>
		public static bool IsUserOnlyReaderInDM(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int aIdUser)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.IsUserOnlyReaderInDM", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// An exact 'Y' gives true; any other answer, NULL included, gives false.
				command.Parameters.Add("aRetVal", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aIdUser", OracleDbType.Int32, aIdUser, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				return command.Parameters["aRetVal"].Value.ToString() == "Y";
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUser">idUser</param>
		/// <returns></returns>
		public static DataTable GetTeamUsers(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetTeamUsers", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				da.Fill(dt);

				return dt;
			}
			finally
			{
				if (command != null) command.Dispose();
				if (da != null) da.Dispose();
			}
		}

		/// <summary>
		/// Funkce vrací seznam lidí z týmu, ve kterém figuruje zadaný uživatel plus seznam lidí v týmech přiřazených k jednotlivým úkolům
		/// </summary>
		/// <param name="conn">Connection</param>
		/// <param name="idUser">Id uživatele</param>
		/// <returns></returns>
		public static DataTable GetTeamUsers2(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser, int idTask)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetTeamUsers2", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUser", OracleDbType.Int32, idUser, System.Data.ParameterDirection.Input);
				// Adds the task id next to the user id; both are bound as Int32.
				command.Parameters.Add("aIdTask", OracleDbType.Int32, idTask, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUsers", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataTable dt = new DataTable();
				da.Fill(dt);

				return dt;
			}
			finally
			{
				if (command != null) command.Dispose();
				if (da != null) da.Dispose();
			}
		}

		public static bool AreUsersInTeam(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUser1, int idUser2)
		{
			// Fetches the whole team list for idUser1 on every call and filters it in memory, e.g.
			// idUser2 7 gives 'IdUser = 7'; the result is true when any row matches.
			DataTable dt2 = UserDb.GetUsersInTeam(userIdentity, conn, idUser1).Tables[0];
			DataRow[] dr2 = dt2.Select("IdUser = " + idUser2.ToString());

			return (dr2.Length > 0);
		}

		#region team info (USERGROUPADMIN)

		/// <summary>
		/// executes RM_User_pkg.SetUserGroupsForUserGroup
		/// creates valid bindings between user group and user groups
		/// </summary>
		/// <param name="conn">connection which should be used</param>
		/// <param name="idUserGroup">id user group in question</param>
		/// <param name="userGroupTypeCode">one of types of user groups to be processed</param>
		/// <param name="idUserGroups">array of ids of groups</param>
		public static void SetUserGroupsForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, object idUserGroup, string userGroupTypeCode, string idUserGroups)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.SetUserGroupsForUserGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUserGroupTypeCode", OracleDbType.Varchar2, userGroupTypeCode, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aIdUserGroups", OracleDbType.Varchar2, idUserGroups, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUser", OracleDbType.Varchar2, userIdentity.ShortName, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				// Only the admin cache depends on these links, so only its key is removed, after
				// the procedure returns.
				HttpContext.Current.Cache.Remove(cacheItemUserGroupAdmins);
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}

		public static DataTable GetUserGroupsForUserGroup(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, string userGroupTypeCode, object idUserGroup)
		{
			OracleCommandEx command = null;
			OracleDataAdapterEx da = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.GetUserGroupsForUserGroup", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);
				command.Parameters.Add("aUserGroupTypeCode", OracleDbType.Varchar2, userGroupTypeCode, System.Data.ParameterDirection.Input);

				command.Parameters.Add("aUserGroups", OracleDbType.RefCursor, System.Data.ParameterDirection.Output);

				da = new OracleDataAdapterEx(command);

				DataSet ds = new DataSet();
				da.Fill(ds);

				// Returns the first table, and the DataSet that holds it is not disposed.
				return ds.Tables[0];
			}
			finally
			{
				if (command != null) command.Dispose();
				if (da != null) da.Dispose();
			}
		}

		public static bool ExistUserGroupAdmins(NORSATIX.Isor.Common.Utils.Interfaces.IUserIdentity userIdentity, OracleConnection conn, int idUserGroup)
		{
			OracleCommandEx command = null;
			try
			{
				command = new OracleCommandEx(userIdentity, "RM_User_pkg.ExistUserGroupAdmins", conn);
				command.CommandType = System.Data.CommandType.StoredProcedure;

				// Return value added first with size 1, and only an exact 'Y' gives true.
				command.Parameters.Add("aRetVal", OracleDbType.Varchar2, 1, null, System.Data.ParameterDirection.ReturnValue);
				command.Parameters.Add("aIdUserGroup", OracleDbType.Int32, idUserGroup, System.Data.ParameterDirection.Input);

				command.ExecuteNonQuery();

				return (command.Parameters["aRetVal"].Value.ToString() == "Y");
			}
			finally
			{
                if (command != null) command.Dispose();
			}
		}
		#endregion team info (USERGROUPADMIN)

		/// <summary>
		/// gets user info from authname
		/// </summary>
		/// <param name="db"></param>
		/// <param name="authName"></param>
		/// <param name="userDb"></param>
		/// <returns></returns>
		public static bool GetUserFromName(DBLib db, string authName, out UserDb userDb)
		{
			// DBLib parameters are named with @ in the SQL and without it when they are added.
			ParameterCollection pa = new ParameterCollection(db);
			pa.AddString("aAuthName", authName);

			// UPPER on both sides makes the login name match regardless of case, e.g. 'ABC' finds
			// 'abc'. The join also requires a matching language row.
			DataTable dt = db.GetDataTable(@"SELECT U.IdUser, U.Password, U.FirstName, U.Surname, U.AuthByCert, U.AuthByPassword,L.MsLangCode, U.IdDateFormat, U.IdTimeFormat, U.IdNumberFormat FROM RM_User U, RM_Language L WHERE UPPER(AuthName) = UPPER(@aAuthName) AND U.IdLanguage = L.IdLanguage", pa);

			// Exactly one row yields a user. No rows, or several names that differ only in case,
			// yield false with a null out value.
			if (dt.Rows.Count == 1)
			{
				DataRow dr = dt.Rows[0];
				userDb = new UserDb();

				userDb.IdUser = Convert.ToInt32(dr["IdUser"].ToString());
				userDb.Password = dr["Password"].ToString();
				userDb.FirstName = dr["FirstName"].ToString();
				userDb.SurName = dr["Surname"].ToString();
				userDb.AuthByCert = (dr["AuthByCert"].ToString() == "Y");
				userDb.AuthByPassword = (dr["AuthByPassword"].ToString() == "Y");
				// LangCode comes from the language table's MsLangCode, which GetUser does not
				// fill.
				userDb.LangCode = dr["MsLangCode"].ToString();
				userDb.IdDateFormat = Convert.ToInt32(dr["IdDateFormat"].ToString());
				userDb.IdTimeFormat = Convert.ToInt32(dr["IdTimeFormat"].ToString());
				userDb.IdNumberFormat = Convert.ToInt32(dr["IdNumberFormat"].ToString());

				return true;
			}
			else
			{
				userDb = null;
				return false;
			}
		}

		/// <summary>
		/// gets user from given wsid
		/// </summary>
		/// <param name="db"></param>
		/// <param name="wsId"></param>
		/// <returns></returns>
		public static UserDb GetUserByWsId(DBLib db, int wsId)
		{
			ParameterCollection pa = new ParameterCollection(db);
			// Added under the name WSId, which the SQL refers to as @WSId.
			pa.AddInt("WSId", wsId);

			// Only a WSID link valid at SYSDATE counts. AUTHAUTOMATIC is aliased as AutomaticAuth
			// and ends up in AuthAutomatic.
			DataTable dt = db.GetDataTable(@"SELECT U.IdUser, U.Password, U.FirstName, U.Surname, U.AuthByCert, U.AuthByPassword,
							L.MsLangCode, U.IdDateFormat, U.IdTimeFormat, U.IdNumberFormat,
							U.AUTHAUTOMATIC AS AutomaticAuth
							FROM RM_USER U
							JOIN RM_LANGUAGE L ON U.IDLANGUAGE = L.IDLANGUAGE
							JOIN rm_userwsid w ON w.iduser = u.iduser
							WHERE w.wsid = @WSId
							AND SYSDATE BETWEEN w.validfrom AND w.validto", pa);

			// Returns null unless exactly one row matches, so a WSID linked to two current users
			// gives null.
			if (dt.Rows.Count == 1)
			{
				DataRow dr = dt.Rows[0];
				return new UserDb
				{
					IdUser = Convert.ToInt32(dr["IdUser"].ToString()),
					Password = dr["Password"].ToString(),
					FirstName = dr["FirstName"].ToString(),
					SurName = dr["Surname"].ToString(),
					AuthByCert = (dr["AuthByCert"].ToString() == "Y"),
					AuthByPassword = (dr["AuthByPassword"].ToString() == "Y"),
					LangCode = dr["MsLangCode"].ToString(),
					IdDateFormat = Convert.ToInt32(dr["IdDateFormat"].ToString()),
					IdTimeFormat = Convert.ToInt32(dr["IdTimeFormat"].ToString()),
					IdNumberFormat = Convert.ToInt32(dr["IdNumberFormat"].ToString()),
					AuthAutomatic = (dr["AutomaticAuth"].ToString() == "Y")
				};
			}
			else return null;
		}

		public static DataTable SearchUser(DBLib aDB, string aSearchedName)
		{
			ParameterCollection pa = new ParameterCollection(aDB);
			DataTable dt = new DataTable();
			// The pattern is upper-cased, '*' becomes '%' and spaces are removed, e.g. 'no *'
			// becomes 'NO%'. Without a '*', it must equal the whole upper-cased surname.
			string sql = "SELECT IDUSER, FIRSTNAME, SURNAME FROM rm_user WHERE upper(surname) LIKE REPLACE((REPLACE(upper(@aName), '*', '%')), ' ', '') ORDER BY surname, firstname";
			pa.AddString("aName", aSearchedName);
			aDB.FillDataTable(dt, sql, pa);
			return dt;
		}

		/// <summary>
		/// returns user list from cache or from DB
		/// </summary>
		/// <param name="aDB"></param>
		/// <returns></returns>
		public static DataTable GetCachedUserList(DBLib aDB)
		{
			// Uses its own cache key, separate from the 'Users' key. No method here removes it, so
			// changes show up once the 30-minute absolute expiry has passed.
			DataTable dtResult = (DataTable)HttpContext.Current.Cache.Get("Cache_UserList");
			if (dtResult == null)
			{
				String sql = "SELECT IDUSER, FIRSTNAME, SURNAME, (SURNAME || ' ' || FIRSTNAME) AS DISPLAYNAME FROM rm_user ORDER BY surname, firstname";
				ParameterCollection pa = new ParameterCollection(aDB);
				dtResult = new DataTable();
				aDB.FillDataTable(dtResult, sql, pa);
				// Cache.Add does not replace an entry that another request added in the meantime.
				HttpContext.Current.Cache.Add("Cache_UserList", dtResult, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Default, null);
			}
			return dtResult;
		}

		/// <summary>
		/// returns list of user groups from Cache or from  DB 
		/// </summary>
		/// <param name="aDB"></param>
		/// <returns></returns>
		public static DataTable GetCachedUserGroupList(DBLib aDB, string subsystem)
		{
			// One entry per subsystem, e.g. subsystem 'S' uses the key 'Cache_UserGroupList_S' and
			// looks up groups of type 'S_AP'.
			DataTable dtResult = (DataTable)HttpContext.Current.Cache.Get("Cache_UserGroupList_" + subsystem);
			if (dtResult == null)
			{
				String sql = @"SELECT UG.IDUSERGROUP, UG.CODE, UG.NAME 
										FROM RM_USERGROUP UG 
										JOIN RM_USERGROUPTYPE UGT ON UGT.IDUSERGROUPTYPE = UG.IDUSERGROUPTYPE 
										WHERE UGT.CODE = @CODE AND SYSDATE BETWEEN UG.VALIDFROM AND UG.VALIDTO
										ORDER BY UG.NAME";
				ParameterCollection pa = new ParameterCollection(aDB);
				pa.AddString("CODE", subsystem + "_AP");
				dtResult = new DataTable();
				aDB.FillDataTable(dtResult, sql, pa);
				HttpContext.Current.Cache.Add("Cache_UserGroupList_" + subsystem, dtResult, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Default, null);
			}
			return dtResult;
		}

		/// <summary>
		/// returns data from cache or from DB
		/// </summary>
		/// <param name="aDB"></param>
		/// <returns></returns>
		public static DataTable GetCachedUserAndTeamList(DBLib aDB)
		{
			DataTable dtResult = (DataTable)HttpContext.Current.Cache.Get("Cache_UserListAndTeam");
			if (dtResult == null)
			{
				// Users get IDFULL 'U/' plus their id and carry AUTHNAME. Groups of type
				// ESS_CORP_TEAM whose name starts with '_' and that are valid at @NOW get 'UG/'
				// plus their id and no AUTHNAME. UNION also drops exact duplicate rows.
				String sql = @"SELECT IDUSER ID, 'U/' || TO_CHAR(IDUSER) IDFULL , (SURNAME || ' ' || FIRSTNAME) DISPLAYNAME, 'U' TYPE, AUTHNAME, NULL DEPT, NULL POSITION, (SURNAME || ' ' || FIRSTNAME) DISPLAYNAMEFULL FROM RM_USER UNION SELECT UG.IDUSERGROUP ID, 'UG/' || TO_CHAR(IDUSERGROUP) IDFULL, 'Skupina - ' || UG.NAME DISPLAYNAME, 'UG' TYPE, NULL AUTHNAME, NULL DEPT, NULL POSITION, 'Skupina - ' || UG.NAME DISPLAYNAMEFULL FROM RM_USERGROUP UG JOIN RM_USERGROUPTYPE UGT ON (UG.IDUSERGROUPTYPE = UGT.IDUSERGROUPTYPE) WHERE UGT.CODE = 'ESS_CORP_TEAM' AND SUBSTR(UG.NAME, 1, 1) = '_' AND @NOW BETWEEN UG.VALIDFROM AND UG.VALIDTO";
				ParameterCollection pa = new ParameterCollection(aDB);
				pa.AddDateTime("NOW", DateTime.Now);
				dtResult = new DataTable();
				aDB.FillDataTable(dtResult, sql, pa);

				// řadíme shora uživatele, týmy (v tomto pořadí), uvnitř abecedně
				dtResult.DefaultView.Sort = "TYPE DESC, DISPLAYNAME ASC";

				// zkompletujeme datatable o informace z WS tak, aby existovalo na přání celé jméno
				try
				{
					// The UserComm lookups all run inside one try, so the first failure ends the
					// loop and is logged, and the table is still cached with the rows filled so
					// far.
					UserComm uWs = new UserComm();
					Employee e;

					foreach (DataRow dr in dtResult.Rows)
					{
						// Only rows with a non-empty AUTHNAME are looked up, which the query gives
						// to users and not to groups.
						if (dr["AUTHNAME"].ToString().Length > 0)
						{
							e = uWs.GetUser(dr["AUTHNAME"].ToString());

							dr["DEPT"] = e.DepartmentCode;
							dr["POSITION"] = e.PositionCode;
							// Example: DISPLAYNAME 'S F' with department 'D' and position 'P'
							// becomes 'S F (D / P)'.
							dr["DISPLAYNAMEFULL"] = dr["DISPLAYNAME"].ToString() + " (" + e.DepartmentCode + " / " + e.PositionCode + ")";
						}
					}
				}
				catch (Exception ex)
				{
					log.Error(ex);
				}

				// Cached for 30 minutes whether or not the lookups finished, and the DefaultView
				// sort set above stays on the cached table.
				HttpContext.Current.Cache.Add("Cache_UserListAndTeam", dtResult, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Default, null);
			}
			return dtResult;
		}


		public static DataRow GetCachedUser(DBLib aDB, object aIdUser)
		{
			try
			{
				DataTable uList = GetCachedUserList(aDB);
				// The id text goes inside IN (...), so a single id gives its row; a list like
				// '3,5' matches both, and the first in table order is returned.
				DataRow[] uRows = uList.Select("IDUSER IN (" + aIdUser + ")");
				// No match makes uRows[0] throw IndexOutOfRangeException, which the catch logs at
				// Info level and turns into null.
				return uRows[0];
			}
			catch (Exception ex)
			{
				log.Info(ex);
				return null;
			}
		}

		public static string GetCachedUserDisplayName(DBLib aDB, object aIdUser)
		{
			DataRow u = GetCachedUser(aDB, aIdUser);
			// Null from GetCachedUser, meaning no match or a failed lookup, becomes an empty
			// string.
			if (u == null) return string.Empty;
			else return u["DISPLAYNAME"].ToString();
		}

		public static IEnumerable<User> GetUsersByIds(DBLib aDb, long[] aIdUsers)
		{
			// An empty array returns an empty list without running a query.
			if (aIdUsers.Length > 0)
			{
				// The ids are numbers turned into text, e.g. {5, 12} gives IN (5,12); DISTINCT
				// removes repeated ids.
				String sql = @"SELECT DISTINCT U.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME USERNAME, U.EMAIL 
								FROM RM_USER U 
								WHERE U.IDUSER IN (" + String.Join(",", Array.ConvertAll<long, String>(aIdUsers, x => x.ToString())) + @") 
								ORDER BY USERNAME";

				// The parameter collection stays empty; it is passed only because FillDataTable
				// takes one.
				ParameterCollection p = new ParameterCollection(aDb);

				DataTable dt = new DataTable();
				aDb.FillDataTable(dt, sql, p);

				return UserDb.ToUsers(dt);
			}
			else
			{
				return new List<User>();
			}
		}

		public static DataTable GetUserGroup(DBLib aDb, long aIdUserGroup)
		{
			// Returns every column of the group row, or an empty table for an unknown id; validity
			// dates are not checked.
			String sql = "SELECT * FROM RM_USERGROUP WHERE IDUSERGROUP = @IDUG";
			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDUG", aIdUserGroup);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return dt;
		}

		public static bool IsUserInGroup(DBLib aDb, long aIdUser, String aUserGroupCode)
		{

			// Counts memberships valid at @NOW in the group with that code, and any count above
			// zero means true.
			String sql = "SELECT COUNT(1) FROM RM_USERINGROUP WHERE IDUSER = @IDUSER AND IDUSERGROUP = (SELECT IDUSERGROUP FROM RM_USERGROUP WHERE CODE = @UGCODE) AND @NOW BETWEEN VALIDFROM AND VALIDTO";

			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDUSER", aIdUser);
			p.AddDateTime("NOW", DateTime.Now);
			p.AddString("UGCODE", aUserGroupCode);

			return aDb.GetLongResult(sql, p) > 0;
		}

		public static bool IsUserInGroup(DBLib aDb, long aIdUser, long aIdUserGroup)
		{
			// Same count as the code-based overload, but keyed on the group id.
			String sql = "SELECT COUNT(1) FROM RM_USERINGROUP WHERE IDUSER = @IDUSER AND IDUSERGROUP = @IDUG AND @NOW BETWEEN VALIDFROM AND VALIDTO";

			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDUSER", aIdUser);
			p.AddDateTime("NOW", DateTime.Now);
			p.AddString("IDUG", aIdUserGroup);

			return aDb.GetLongResult(sql, p) > 0;
		}

		public static bool IsUserInGroup(DBLib aDb, long aIdUser, String[] aUserGroupCodes)
		{
			// Stops at the first code that matches; an empty array returns false.
			foreach (String el in aUserGroupCodes)
			{
				if (IsUserInGroup(aDb, aIdUser, el)) return true;
			}

			return false;
		}

		public static bool IsUserInGroup(DBLib aDb, long aIdUser, long[] aIdUserGroups)
		{
			// One count query per id until the first hit; an empty array returns false.
			foreach (long el in aIdUserGroups)
			{
				if (IsUserInGroup(aDb, aIdUser, el)) return true;
			}

			return false;
		}

		public static bool IsUserInSameTeamWithAnyUserInGroup(DBLib aDb, long aIdUser, long[] aIdUserGroups)
		{
			//get all users in group 
			string sql = @"SELECT IDUSER FROM RM_USERINGROUP WHERE IDUSERGROUP IN (" + String.Join(",", Array.ConvertAll<long, String>(aIdUserGroups, Convert.ToString)) + ") AND @NOW BETWEEN VALIDFROM AND VALIDTO";
			// The group ids are joined as numbers into IN (...), and IsAnyUserInSameTeam then
			// checks the current members found, one at a time.
			DataTable ugs = new DataTable();
			ParameterCollection p = new ParameterCollection(aDb);
			p.AddDateTime("NOW", DateTime.Now);
			aDb.FillDataTable(ugs, sql, p);
			return UserDb.IsAnyUserInSameTeam(aDb, aIdUser, ugs);
		}

		public static bool IsUsersInSameTeam(DBLib aDb, long aIdUser, long aIdTeamUser)
		{
			// Joins memberships on the same group: true when both users currently belong to one
			// group of type ESS_TEAM. Passing the same id twice gives true if that user is in any
			// such team.
			String sql = @"SELECT COUNT(1) 
							FROM RM_USERINGROUP UIG 
							JOIN RM_USERGROUP UG ON (UIG.IDUSERGROUP = UG.IDUSERGROUP) 
							JOIN RM_USERGROUPTYPE UGT ON (UG.IDUSERGROUPTYPE = UGT.IDUSERGROUPTYPE) 
							JOIN RM_USERINGROUP UIG2 ON (UIG.IDUSERGROUP = UIG2.IDUSERGROUP) 
							JOIN RM_USERGROUP UG2 ON (UIG2.IDUSERGROUP = UG2.IDUSERGROUP) 
							JOIN RM_USERGROUPTYPE UGT2 ON (UG2.IDUSERGROUPTYPE = UGT2.IDUSERGROUPTYPE) 
							WHERE UIG.IDUSER = @IDUSER1 AND @NOW BETWEEN UIG.VALIDFROM AND UIG.VALIDTO AND UGT.CODE = 'ESS_TEAM' AND UIG2.IDUSER = @IDUSER2 AND @NOW BETWEEN UIG2.VALIDFROM AND UIG2.VALIDTO AND UGT2.CODE = 'ESS_TEAM'";

			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDUSER1", aIdUser);
			p.AddLong("IDUSER2", aIdTeamUser);
			p.AddDateTime("NOW", DateTime.Now);

			return aDb.GetLongResult(sql, p) > 0;
		}


		public static DataTable GetAllUsersInSameTeamWithUser(DBLib aDb, long aIdUser)
		{
			// Returns every current member of each ESS_TEAM group that aIdUser currently belongs
			// to, which includes aIdUser; DISTINCT lists a member shared by two teams once.
			String sql = @"SELECT DISTINCT IDUSER FROM RM_USERINGROUP WHERE @NOW BETWEEN VALIDFROM AND VALIDTO AND IDUSERGROUP IN (SELECT UG.IDUSERGROUP FROM RM_USERINGROUP UIG JOIN RM_USERGROUP UG ON (UG.IDUSERGROUP = UIG.IDUSERGROUP) JOIN RM_USERGROUPTYPE UGT ON (UGT.IDUSERGROUPTYPE = UG.IDUSERGROUPTYPE) WHERE UIG.IDUSER = @IDU AND @NOW BETWEEN UIG.VALIDFROM AND UIG.VALIDTO AND UGT.CODE = 'ESS_TEAM')";

			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDU", aIdUser);
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return dt;
		}

		public static bool IsAnyUserInSameTeam(DBLib aDb, long aIdUser, DataTable aTeamUsers)
		{
			// One query per row until the first match, so an empty table gives false; each row
			// must have an IDUSER column.
			foreach (DataRow dr in aTeamUsers.Rows)
			{
				if (UserDb.IsUsersInSameTeam(aDb, aIdUser, System.Convert.ToInt64(dr["IDUSER"]))) return true;
			}

			return false;
		}

		public static DataTable GetUsersInGroup(DBLib aDb, String aUserGroupCode)
		{
			// Only the memberships are checked against @NOW, not the group's own validity window.
			String sql = @"SELECT UIG.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME DISPLAYNAME 
									FROM RM_USERGROUP UG
									JOIN RM_USERINGROUP UIG ON UIG.IDUSERGROUP = UG.IDUSERGROUP 
									JOIN RM_USER U ON UIG.IDUSER = U.IDUSER 
									WHERE UG.CODE = @UG AND @NOW BETWEEN UIG.VALIDFROM AND UIG.VALIDTO";

			ParameterCollection p = new ParameterCollection(aDb);
			p.AddString("UG", aUserGroupCode);
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return dt;
		}

		public static DataTable GetUsersInGroup(DBLib aDb, long aIdUserGroup)
		{
			// Same as the code-based overload but filtered by group id, with the membership window
			// checked against @NOW.
			String sql = @"SELECT UG.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME DISPLAYNAME FROM RM_USERINGROUP UG JOIN RM_USER U ON(UG.IDUSER = U.IDUSER) WHERE UG.IDUSERGROUP = @IDUG AND @NOW BETWEEN UG.VALIDFROM AND UG.VALIDTO";
			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDUG", aIdUserGroup);
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return dt;
		}

		public static DataTable GetUsersInGroupWithoutUser(DBLib aDb, long aIdUserGroup, long aIdUserOut)
		{
			String sql = @"SELECT UG.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME DISPLAYNAME
										FROM RM_USERINGROUP UG
										JOIN RM_USER U ON(UG.IDUSER = U.IDUSER)
										WHERE UG.IDUSERGROUP = @IDUG AND @NOW BETWEEN UG.VALIDFROM AND UG.VALIDTO";
			ParameterCollection p = new ParameterCollection(aDb);
			p.AddLong("IDUG", aIdUserGroup);
			// An id of 0 or less adds no exclusion, so all current members are returned.
			if (aIdUserOut > 0)
			{
				p.AddLong("IDU", aIdUserOut);
				sql += " AND U.IDUSER <> @IDU";
			}
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);
			// The sort applies only to DefaultView; dt.Rows stay in query order.
			dt.DefaultView.Sort = "DISPLAYNAME";

			return dt;
		}


		public static string GetIdUsersInGroup(DBLib aDb, long aIdUserGroup)
		{
			DataTable dt = GetUsersInGroup(aDb, aIdUserGroup);
			string idUsersString = string.Empty;
			if (dt.Rows.Count > 0)
			{
				foreach (DataRow dr in dt.Rows)
				{
					// Builds a comma list in row order, e.g. rows 4 and 9 give '4,9'; no rows give
					// an empty string.
					idUsersString = idUsersString + (idUsersString.Length > 0 ? "," : "");
					idUsersString = idUsersString + dr["IDUSER"];
				}
			}

			return idUsersString;
		}

		public static DataTable GetUsersInGroups(DBLib aDb, string aUserGroupIds)
		{
			// Each comma-separated part is trimmed and parsed as Int64 before it goes into the
			// SQL, e.g. ' 3, 7' becomes '3,7'. A part that is not a number throws FormatException
			// before any query runs.
			string safeIds = String.Join(",", Array.ConvertAll<string, String>(aUserGroupIds.Split(','), x => Convert.ToInt64(x.Trim()).ToString()));
			String sql = @"SELECT DISTINCT U.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME USERNAME FROM RM_USERINGROUP UG JOIN RM_USER U ON(UG.IDUSER = U.IDUSER) WHERE UG.IDUSERGROUP IN (" + safeIds + ") AND @NOW BETWEEN UG.VALIDFROM AND UG.VALIDTO ORDER BY USERNAME";
			ParameterCollection p = new ParameterCollection(aDb);
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return dt;
		}

		public static IEnumerable<User> GetUsersInGroups(DBLib aDb, String[] aUserGroupCodes)
		{
			ParameterCollection p = new ParameterCollection(aDb);
			string[] codeParams = new string[aUserGroupCodes.Length];
			// One named parameter per code, e.g. two codes give @UGC0,@UGC1, so the codes never go
			// into the SQL text.
			for (int i = 0; i < aUserGroupCodes.Length; i++)
			{
				codeParams[i] = "@UGC" + i.ToString();
				p.AddString("UGC" + i.ToString(), aUserGroupCodes[i]);
			}

			// An empty array puts NULL in the list, and IN (NULL) matches no row, so the result is
			// an empty list.
			String sql = @"SELECT DISTINCT U.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME USERNAME, U.EMAIL 
								  FROM RM_USERGROUP G
								  JOIN RM_USERINGROUP UG ON UG.IDUSERGROUP = G.IDUSERGROUP
								  JOIN RM_USER U ON UG.IDUSER = U.IDUSER
								  WHERE G.CODE IN (" + (codeParams.Length > 0 ? String.Join(",", codeParams) : "NULL") + @") 
								  AND @NOW BETWEEN UG.VALIDFROM AND UG.VALIDTO 
								  ORDER BY USERNAME";
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return ToUsers(dt);
		}

		public static IEnumerable<User> GetUsersInGroups(DBLib aDb, long[] aUserGroupIds)
		{
			// The numeric ids are joined into IN (...) directly, e.g. {2, 6} gives IN (2,6), and
			// ToUsers maps the rows.
			String sql = @"SELECT DISTINCT U.IDUSER, U.SURNAME || ' ' || U.FIRSTNAME USERNAME, U.EMAIL 
								  FROM RM_USERINGROUP UG 
								  JOIN RM_USER U ON(UG.IDUSER = U.IDUSER) 
								  WHERE UG.IDUSERGROUP IN (" + String.Join(",", Array.ConvertAll<long, String>(aUserGroupIds, i => i.ToString())) + @") 
								  AND @NOW BETWEEN UG.VALIDFROM AND UG.VALIDTO 
								  ORDER BY USERNAME";

			ParameterCollection p = new ParameterCollection(aDb);
			p.AddDateTime("NOW", DateTime.Now);

			DataTable dt = new DataTable();
			aDb.FillDataTable(dt, sql, p);

			return ToUsers(dt);
		}

		/// <summary>
		/// returns boolean how user is in one of given groups
		/// </summary>
		/// <param name="aDb"></param>
		/// <param name="aIdUser"></param>
		/// <param name="aIdUserGroups"></param>
		/// <returns></returns>
		public static bool IsUserInAnyOfGroups(DBLib aDb, long aIdUser, long[] aIdUserGroups)
		{
			// Same loop as the long[] overload of IsUserInGroup: one count query per group,
			// stopping at the first hit.
			foreach (long el in aIdUserGroups)
			{
				if (IsUserInGroup(aDb, aIdUser, el)) return true;
			}

			return false;
		}

		#endregion
	}
}
