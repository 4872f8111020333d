/*
 * Tests of the subject-group lookups and of quoted-group access rights. Every test writes its own
 * partner, subject and group rows through Sql, with unique names, and then checks what
 * SubjectGroup, GroupCache and QuotedPartnerRights read back. Because the names are unique, the
 * tests need no cleanup and can be rerun.
 */
using System;
using System.Linq;
using NORSATIX.Isor.Common.Services;
using NORSATIX.Isor.Common.Services.SubjectGroupService;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class GroupTests
	{
		public GroupTests()
		{
			TestUser.EnsureHttpContext();
		}

		/// <summary>A local partner mapped to a new register subject, member of a new GCC group: (partner, group).</summary>
		private static Tuple<long, long> PartnerInGroup(string groupName, bool quoted)
		{
			// The second argument is drawn from 10000000 to 99999999, upper bound exclusive, so it
			// always has eight digits.
			long idSubject = PartnerTests.NewCompany(Sql.Unique("Člen "), new Random().Next(10000000, 99999999).ToString());
			long idPartner = Sql.Long("insert into RM_PARTNER (IDPARTNER, IDPARTNERTYPE, CODE) values (nextval('RM_PARTNER_SEQ'), 4, @c) returning IDPARTNER", "c", idSubject.ToString());
			long idGroup = Sql.Long("insert into SG_GROUP (GROUPTYPE, CODE, NAME, QUOTED) values ('GCC', @n, @n, @q) returning IDGROUP", "n", groupName, "q", quoted);
			Sql.Scalar("insert into SG_GROUPMEMBER (IDGROUP, SUBJECTID) values (@g, @s)", "g", idGroup, "s", idSubject.ToString());
			return Tuple.Create(idPartner, idGroup);
		}

		[Fact]
		public void ClientGroup_OfPartner_FoundAndLoaded()
		{
			string name = Sql.Unique("Skupina ");
			var pg = PartnerInGroup(name, false);
			string subjectId = GroupCache.GetPartnerSubjectIdnetifier(Db.Lib(), pg.Item1);
			string warning;

			Group main = SubjectGroup.GetSubjectMainGroup(subjectId, null);
			Group byId = SubjectGroup.GetGroup(pg.Item2);
			// Substring(3) drops the first three characters, so the search gets a fragment from
			// inside the name. For example, "Skupina AB12CD34" becomes "pina AB12CD34".
			Group[] searched = SubjectGroup.SearchGroupsByName(name.Substring(3), out warning);

			Assert.Equal(pg.Item2, main.Id);
			Assert.Equal(name, byId.Name);
			Assert.Equal(subjectId, byId.GroupMember.Single().SubjectIdentifier.Value);
			Assert.Equal(pg.Item2, searched.Single().Id);
			Assert.Equal("", warning);
			// Unique("9") yields "9" followed by eight hex characters, which no group member has,
			// so no main group is found.
			Assert.Null(SubjectGroup.GetSubjectMainGroup(Sql.Unique("9"), null));
			// Assert.Throws requires exactly System.Exception, not a subclass, for a group id that
			// does not exist.
			Assert.Throws<Exception>(() => SubjectGroup.GetGroup(long.MaxValue));
		}

		[Fact]
		public void QuotedGroup_AccessOnlyWithGrantedRight()
		{
			var pg = PartnerInGroup(Sql.Unique("Kótovaná "), true);
			long gcc = pg.Item2;
			// The new user is reached only through the ESS_TEAM team inserted below. The first
			// access check therefore shows the user starts with no rights.
			long idUser = Sql.Long("insert into RM_USER (IDUSER, AUTHNAME, FIRSTNAME, SURNAME) values (nextval('RM_USER_SEQ'), @a, 'Ota', 'Oprávněný') returning IDUSER", "a", Sql.Unique("q"));
			long idTeam = Sql.Long("insert into RM_USERGROUP (IDUSERGROUP, IDUSERGROUPTYPE, CODE, NAME) select nextval('RM_USERGROUP_SEQ'), IDUSERGROUPTYPE, @c, @c"
				+ " from RM_USERGROUPTYPE where CODE = 'ESS_TEAM' returning IDUSERGROUP", "c", Sql.Unique("T"));
			Sql.Scalar("insert into RM_USERINGROUP (IDUSER, IDUSERGROUP) values (@u, @g)", "u", idUser, "g", idTeam);

			Assert.True(GroupCache.IsGroupQuoted(gcc));
			Assert.False(QuotedPartnerRights.CanAccessForPartner(Db.Lib(), Db.Ora(), pg.Item1, idUser));

			QuotedPartnerRights.GrantAccess(Db.Lib(), gcc, null, idTeam, "isor");
			Assert.True(QuotedPartnerRights.CanAccessForGroup(Db.Ora(), gcc, idUser));
			Assert.Equal(idTeam, QuotedPartnerRights.GetUserGroupRightsForGcc(Db.Lib(), gcc).Single().IdUserGroup);

			QuotedPartnerRights.RevokeAccess(Db.Lib(), gcc, null, idTeam, "isor");
			Assert.False(QuotedPartnerRights.HasRightsForGroup(Db.Ora(), gcc, idUser));

			QuotedPartnerRights.GrantAccess(Db.Lib(), gcc, idUser, null, "isor");
			Assert.Equal("Ota Oprávněný", QuotedPartnerRights.GetUserRightsForGcc(Db.Lib(), gcc).Single().IdentityName);
			// RevokeAllAccess removes the user's direct grant without naming the user, so the
			// final check expects no rights at all.
			QuotedPartnerRights.RevokeAllAccess(Db.Lib(), gcc, "isor");
			Assert.False(QuotedPartnerRights.HasRightsForGroup(Db.Ora(), gcc, idUser));
		}

		[Fact]
		public void UnquotedGroup_OpenToEveryone()
		{
			var pg = PartnerInGroup(Sql.Unique("Volná "), false);

			// User id 1 is the seeded portal user, the same one as TestUser.IdUser. It has no
			// grants, yet access is expected because the group is not quoted.
			Assert.True(QuotedPartnerRights.CanAccessForPartner(Db.Lib(), Db.Ora(), pg.Item1, 1));
		}
	}
}
