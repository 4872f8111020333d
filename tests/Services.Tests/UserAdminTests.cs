/*
 * Tests of the UserDb user-administration calls: user search and paging, saving users, and the
 * memberships of users, forms and menu items in user groups. They also cover teams, org-unit
 * hierarchy, the DM admin check and lookup by external hash. Each test inserts its own rows
 * through Sql with unique names, acts as TestUser, and checks the results through UserDb or direct
 * SQL.
 */
using System;
using System.Data;
using System.Linq;
using RM;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class UserAdminTests
	{
		/// <summary>
		/// Acting identity for every UserDb call. Its ShortName "isor" is what the audit-column
		/// assertions expect.
		/// </summary>
		private readonly TestUser me = new TestUser();

		public UserAdminTests()
		{
			TestUser.EnsureHttpContext();
		}

		/// <summary>
		/// Creates a user with a unique AUTHNAME and first name "Jan". ISWSUSER defaults to "N"
		/// unless "Y" is passed.
		/// </summary>
		private static long NewUser(string surname, string isWsUser = "N")
		{
			return Sql.Long("insert into RM_USER (IDUSER, AUTHNAME, FIRSTNAME, SURNAME, ISWSUSER) values (nextval('RM_USER_SEQ'), @a, 'Jan', @s, @ws) returning IDUSER",
				"a", Sql.Unique("u"), "s", surname, "ws", isWsUser);
		}

		/// <summary>
		/// The group type is looked up by code in RM_USERGROUPTYPE. If no type row matches, nothing
		/// is inserted, Scalar returns null, and Convert.ToInt64 turns that into 0.
		/// </summary>
		private static long NewGroup(string code, string typeCode = "ROLE")
		{
			return Sql.Long("insert into RM_USERGROUP (IDUSERGROUP, IDUSERGROUPTYPE, CODE, NAME) select nextval('RM_USERGROUP_SEQ'), IDUSERGROUPTYPE, @c, @c"
				+ " from RM_USERGROUPTYPE where CODE = @t returning IDUSERGROUP", "c", code, "t", typeCode);
		}

		[Fact]
		public void SearchUsers_PagesByName_AndCountsAll()
		{
			string surname = Sql.Unique("Hledaný");
			// Three ordinary users and one with ISWSUSER = "Y" share a surname no other row has.
			for (int i = 0; i < 3; i++) NewUser(surname);
			NewUser(surname, "Y");

			// The pattern is the lower-cased surname minus its last two characters, plus "*". For
			// example, "HledanýAB12CD34" becomes "hledanýab12cd*". Rows 1 to 2 of the three "N"
			// users give two rows.
			DataSet page1 = UserDb.SearchUsers(me, Db.Ora(), "", surname.ToLower().Substring(0, surname.Length - 2) + "*", "N", 1, 2);
			// Rows 3 to 4 of the three matching "N" users leave exactly one row.
			DataSet page2 = UserDb.SearchUsers(me, Db.Ora(), "", surname, "N", 3, 4);

			Assert.Equal(2, page1.Tables[0].Rows.Count);
			Assert.Single(page2.Tables[0].Rows);
			Assert.Equal(3, UserDb.SearchUsersCnt(me, Db.Ora(), "", surname, "N"));
			// With the "Y" flag and first-name filter "J", the count is expected to include all
			// four users, the ISWSUSER one as well.
			Assert.Equal(4, UserDb.SearchUsersCnt(me, Db.Ora(), "J", surname, "Y"));
		}

		[Fact]
		public void SaveUser_NewThenUpdated_AndDuplicateLoginRefused()
		{
			// The login contains a backslash and is made unique, so no existing AUTHNAME clashes
			// with it.
			string login = Sql.Unique("bank\\nový");
			UserDb user = new UserDb { FirstName = "Petr", SurName = "Nový", AuthName = login, Email = "petr@localhost", Password = "tajne", AuthByPassword = true };

			// The first save inserts and sets IdUser. The second save, with "N", updates the same
			// row.
			Assert.Equal(SaveUserResult.OK, user.SaveUser(me, Db.Ora(), "Y"));
			Assert.True(user.IdUser > 0);
			user.SurName = "Novější";
			Assert.Equal(SaveUserResult.OK, user.SaveUser(me, Db.Ora(), "N"));

			UserDb read = new UserDb(user.IdUser);
			read.GetUser(me, Db.Ora());
			Assert.Equal("Novější", read.SurName);
			Assert.Equal("tajne", read.Password);
			Assert.True(read.AuthByPassword);
			// LASTLYEDITEDBY is read straight from the table and must hold the acting user's
			// ShortName.
			Assert.Equal("isor", Convert.ToString(Sql.Scalar("select LASTLYEDITEDBY from RM_USER where IDUSER = @id", "id", (long)user.IdUser)));

			// The same login in upper case must be refused, so the duplicate check is expected to
			// ignore case.
			UserDb other = new UserDb { FirstName = "Jiný", SurName = "Člověk", AuthName = login.ToUpper() };
			Assert.Equal(SaveUserResult.AuthNameExists, other.SaveUser(me, Db.Ora(), "N"));
		}

		[Fact]
		public void UserPutIntoGroupAndOutAgain()
		{
			string code = Sql.Unique("GRP");
			int idGroup = (int)NewGroup(code);
			int idUser = (int)NewUser(Sql.Unique("Člen"));
			int removedDocs = 0;

			// The callback receives an id, and the test expects it to be the id of the added user.
			UserDb.AddUserToGroup(me, Db.Ora(), idGroup, idUser, id => removedDocs = id);

			Assert.Equal(idUser, removedDocs);
			// Both IsUserInGroup overloads, one without and one with the identity, must agree on
			// the membership.
			Assert.True(UserDb.IsUserInGroup(Db.Lib(), idUser, code));
			Assert.True(UserDb.IsUserInGroup(me, idUser, Db.Ora(), code));
			// Page rows 1 to 10 of the group must hold exactly the one user just added.
			Assert.Equal(new long[] { idUser }, UserDb.GetUsersForUserGroup(me, Db.Ora(), idGroup, "N", 1, 10).Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["IDUSER"])));
			Assert.Equal(1, UserDb.GetUsersForUserGroupCnt(me, Db.Ora(), idGroup, "N"));
			Assert.Equal("isor", Convert.ToString(Sql.Scalar("select CREATEDBY from RM_USERINGROUP where IDUSER = @u", "u", (long)idUser)));

			// The user ids to remove are passed as text, here a single id.
			UserDb.RemoveUsersFromGroup(me, Db.Ora(), idGroup, idUser.ToString(), id => { });

			Assert.False(UserDb.IsUserInGroup(Db.Lib(), idUser, code));
			Assert.Equal(0, UserDb.GetUsersForUserGroupCnt(me, Db.Ora(), idGroup, "N"));
		}

		[Fact]
		public void GroupFormsAndMenuItems_AddedListedRemoved()
		{
			int idGroup = (int)NewGroup(Sql.Unique("FRM"));
			// RM_FORM and RM_MENUITEM ids are taken as max + 1, with 0 when the table is empty,
			// instead of from a sequence. PAGE is made unique per run.
			int idForm = (int)Sql.Long("insert into RM_FORM (IDFORM, CODE, NAME, PAGE) select coalesce(max(IDFORM), 0) + 1, 'F', 'Formulář', @p from RM_FORM returning IDFORM",
				"p", Sql.Unique("~/app/") + ".ascx");
			int idMenu = (int)Sql.Long("insert into RM_MENUITEM (IDMENUITEM, SUBSYSTEMCODE, CODE, NAME) select coalesce(max(IDMENUITEM), 0) + 1, 'RCB', 'M', 'Položka' from RM_MENUITEM returning IDMENUITEM");

			UserDb.AddFormToGroup(me, Db.Ora(), idGroup, idForm);
			UserDb.AddMenuItemToGroup(me, Db.Ora(), idGroup, idMenu);

			DataSet forms = UserDb.GetFormsForUserGroup(me, Db.Ora(), idGroup, "N", 1, 100);
			DataSet menu = UserDb.GetMenuItemsForUserGroup(me, Db.Ora(), idGroup, "N", 1, 100);
			Assert.Equal(idForm, Convert.ToInt32(forms.Tables[0].Rows.Cast<DataRow>().Single()["IDFORM"]));
			Assert.Equal(idMenu, Convert.ToInt32(menu.Tables[0].Rows.Cast<DataRow>().Single()["IDMENUITEM"]));
			// Up to 100000 rows are listed with the "Y" flag, and that listing must not contain
			// the form that was just added to the group.
			Assert.DoesNotContain(UserDb.GetFormsForUserGroup(me, Db.Ora(), idGroup, "Y", 1, 100000).Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt32(r["IDFORM"]) == idForm);
			Assert.Equal(1, UserDb.GetFormsForUserGroupCnt(me, Db.Ora(), idGroup, "N"));

			UserDb.RemoveFormsFromGroup(me, Db.Ora(), idGroup, idForm.ToString());
			UserDb.RemoveMenuItemsFromGroup(me, Db.Ora(), idGroup, idMenu.ToString());

			Assert.Equal(0, UserDb.GetFormsForUserGroupCnt(me, Db.Ora(), idGroup, "N"));
			Assert.Equal(0, UserDb.GetMenuItemsForUserGroupCnt(me, Db.Ora(), idGroup, "N"));
		}

		[Fact]
		public void Team_CreatedFilledAndDeleted()
		{
			string name = Sql.Unique("Tým ");
			int idUser1 = (int)NewUser(Sql.Unique("A")), idUser2 = (int)NewUser(Sql.Unique("B")), idOutsider = (int)NewUser(Sql.Unique("C"));

			// CreateTeam returns no id, so the team is found again by its unique name.
			UserDb.CreateTeam(me, Db.Ora(), name);
			int idTeam = (int)Sql.Long("select IDUSERGROUP from RM_USERGROUP where NAME = @n", "n", name);
			// The new team must appear among the groups of type ESS_TEAM, with its id and name.
			Assert.Contains(UserDb.GetUserGroups(me, "ESS_TEAM").Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt32(r["IdUserGroup"]) == idTeam && (string)r["Name"] == name);
			UserDb.AddUserToGroup(me, Db.Ora(), idTeam, idUser1, id => { });
			UserDb.AddUserToGroup(me, Db.Ora(), idTeam, idUser2, id => { });

			Assert.True(UserDb.AreUsersInTeam(me, Db.Ora(), idUser1, idUser2));
			// The outsider belongs to no team, so the pair with the outsider must give false.
			Assert.False(UserDb.AreUsersInTeam(me, Db.Ora(), idUser1, idOutsider));
			Assert.True(UserDb.IsUsersInSameTeam(Db.Lib(), idUser1, idUser2));

			UserDb.DeleteTeams(me, Db.Ora(), idTeam.ToString());

			// After the team is deleted, the first member must have no team rows left.
			Assert.Empty(UserDb.GetUsersInTeam(me, Db.Ora(), idUser1).Tables[0].Rows);
		}

		[Fact]
		public void AreUsersInSameOrgUnitHier_ReadsFunctionResult()
		{
			// A hierarchy is built with TOP above SUB and OTHER standing alone. Ids are taken as
			// max + 1.
			long top = Sql.Long("insert into RM_ORGUNIT (IDORGUNIT, CODE) select coalesce(max(IDORGUNIT), 0) + 1, 'TOP' from RM_ORGUNIT returning IDORGUNIT");
			long sub = Sql.Long("insert into RM_ORGUNIT (IDORGUNIT, IDPARENTORGUNIT, CODE) select coalesce(max(IDORGUNIT), 0) + 1, @p, 'SUB' from RM_ORGUNIT returning IDORGUNIT", "p", top);
			long other = Sql.Long("insert into RM_ORGUNIT (IDORGUNIT, CODE) select coalesce(max(IDORGUNIT), 0) + 1, 'OTHER' from RM_ORGUNIT returning IDORGUNIT");
			int boss = (int)NewUser("Šéf"), clerk = (int)NewUser("Referent"), stranger = (int)NewUser("Cizí");
			new UserDb(boss).AddUserToOrgUnit(me, Db.Ora(), (int)top, "RCB", "isor");
			new UserDb(clerk).AddUserToOrgUnit(me, Db.Ora(), (int)sub, "RCB", "isor");
			new UserDb(stranger).AddUserToOrgUnit(me, Db.Ora(), (int)other, "RCB", "isor");

			// The boss (TOP) and the clerk (SUB) share one hierarchy. The clerk and the stranger
			// (OTHER) do not.
			Assert.True(UserDb.AreUsersInSameOrgUnitHier(me, Db.Ora(), boss, clerk));
			Assert.False(UserDb.AreUsersInSameOrgUnitHier(me, Db.Ora(), clerk, stranger));
		}

		[Fact]
		public void IsUserDMAdmin_ChecksTheGivenUser()
		{
			// The DMADMIN group is created, as a ROLE, only when no row with that code exists yet.
			if (Sql.Long("select count(*) from RM_USERGROUP where CODE = 'DMADMIN'") == 0)
				NewGroup("DMADMIN");
			int admin = (int)NewUser("Správce");
			// The insert-select adds the admin to every group coded DMADMIN.
			Sql.Scalar("insert into RM_USERINGROUP (IDUSER, IDUSERGROUP) select @u, IDUSERGROUP from RM_USERGROUP where CODE = 'DMADMIN'", "u", (long)admin);

			Assert.True(UserDb.IsUserDMAdmin(me, Db.Ora(), admin));
			Assert.False(UserDb.IsUserDMAdmin(me, Db.Ora(), (int)NewUser("Obyčejný")));
		}

		[Fact]
		public void GetIdUserFromExtHashPassword_NoMatchGivesDBNull()
		{
			string hash = Sql.Unique("hash");
			long id = NewUser("Offline");
			// The hash is made unique, so only this user can match it. ALLOWEXTERNALDATAIMPORT is
			// also set to 'Y' on the same row.
			Sql.Scalar("update RM_USER set EXTERNALHASHPASSWORD = @h, ALLOWEXTERNALDATAIMPORT = 'Y' where IDUSER = @id", "h", hash, "id", id);

			Assert.Equal((int)id, UserDb.GetIdUserFromExtHashPassword(me, hash, Db.Ora()));
			// An unmatched hash must give DBNull.Value rather than null or 0.
			Assert.Equal(DBNull.Value, UserDb.GetIdUserFromExtHashPassword(me, hash + "x", Db.Ora()));
		}
	}
}
