/*
 * Inserts an employee row for each test and reads it back through UserComm: by login or code, by
 * id, or by a login mask.
 */
using System.Data;
using NORSATIX.Isor.Common.Services;
using Xunit;

namespace Services.Tests
{
	[Collection("StandIn")]
	public class EmployeeTests
	{
		/// <summary>
		/// xunit makes a new instance per test, so each test inserts its own employee under the
		/// login built here.
		/// </summary>
		private readonly string login = Sql.Unique("emp");
		private readonly long id;

		public EmployeeTests()
		{
			id = Sql.Long("insert into ED_EMPLOYEE (CODE, AUTHNAME, FORENAME, SURNAME, EMAIL, POSITIONCODE, DEPARTMENTCODE, LOCATIONCODE)"
				+ " values (@c, @a, 'Jan', 'Novák', 'jan.novak@localhost', 'BNK1', 'CORP', 'PRG') returning ID", "c", login, "a", "bank\\" + login);
		}

		[Fact]
		public void GetUser_ByLoginAndByCode_ReadsEmployeeFromDirectory()
		{
			UserComm comm = new UserComm();

			// The row stores lowercase bank with a backslash, yet a login given in capitals with a
			// slash still finds it.
			Employee byLogin = comm.GetUser("BANK/" + login);
			Employee byCode = comm.GetUser(login);

			Assert.Equal((int)id, byLogin.EmployeeId);
			Assert.Equal("bank\\" + login, byLogin.AuthName);
			Assert.Equal("Novák", byLogin.SurName);
			Assert.Equal("BNK1", byLogin.PositionCode);
			Assert.Equal("CORP", byLogin.DepartmentCode);
			Assert.Equal("PRG", byLogin.LocationCode);
			Assert.Equal((int)id, byCode.EmployeeId);
		}

		[Fact]
		public void GetUser_Unknown_GivesNull()
		{
			Assert.Null(new UserComm().GetUser("bank/" + Sql.Unique("nobody")));
		}

		[Fact]
		public void GetUserWSAuthnameById_GivesLogin()
		{
			Assert.Equal("bank\\" + login, new UserComm().GetUserWSAuthnameById((int)id));
		}

		[Fact]
		public void FindEmployee_ByLoginMask_ListsEmployeesWithIsorUse()
		{
			TestUser.EnsureHttpContext();
			// This RM_USERWSID row links the employee to user 1, which FindEmployee reports in
			// USEDINISOR as yes.
			Sql.Scalar("insert into RM_USERWSID (IDUSER, WSID) values (1, @w)", "w", (int)id);

			// The mask is the login's first seven characters and a star. Single assumes no other
			// employee shares that prefix.
			DataTable found = new UserComm().FindEmployee(new TestUser(), login.Substring(0, 7) + "*");

			Assert.Single(found.Rows);
			Assert.Equal((int)id, found.Rows[0]["ID"]);
			Assert.Equal("Jan", found.Rows[0]["FIRSTNAME"]);
			Assert.Equal(cz.belletix.isor.Utils.Resource.GetString("Str_Yes"), found.Rows[0]["USEDINISOR"]);
		}
	}
}
